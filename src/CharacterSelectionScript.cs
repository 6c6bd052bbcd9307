/*
 * Runs a character colour picker: each colour button plays a click sound, shows an equip image or
 * a coming-soon button and dialog by a saved PlayerPrefs flag, and swaps the shared material's
 * texture.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CharacterSelectionScript : MonoBehaviour
{
    public MainMenuCameraControl mainMenuCameraControl;

    public SoundManagerScript _soundManagerScripts;

    public GameObject characterSelection_UI;

    public GameObject MainMenu_UI;

    int colorNumber;

    public GameObject equipImage;
    public GameObject comingSoon_Button;
    public GameObject comingSoon_Dailog;
    public Transform hoveImage;

    public Material characterMaterial;
    public Texture[] charaterTextures;

    public void PressedColorButton_OnClick(int colorIndex)
    {
        _soundManagerScripts.PlayAudioClip("buttonClick");
     
        colorNumber = colorIndex;

        // A colour counts as unlocked only when its key, e.g. "color2" for index 2, holds 1; a
        // missing key defaults to 0, so it shows as locked.
        if (PlayerPrefs.GetInt("color" + colorIndex, 0) == 1)
        {
            equipImage.SetActive(true);
            comingSoon_Button.SetActive(false);
        }
        else
        {
            equipImage.SetActive(false);
            comingSoon_Button.SetActive(true);
            comingSoon_Dailog.SetActive(true);
        }
        // Indices are 1-based, so index 1 maps to the first texture; the texture is applied
        // whether or not the colour is unlocked.
        characterMaterial.mainTexture = charaterTextures[colorIndex - 1];
    }

    public void ChangeHove(Transform levelButtonObject)
    {
        hoveImage.SetParent(levelButtonObject);
        hoveImage.GetComponent<RectTransform>().localPosition = Vector2.zero;
    }
    public void InitialValue()
    {
        // Resets to the first texture, the same one colour index 1 selects.
        characterMaterial.mainTexture = charaterTextures[0];
        comingSoon_Button.SetActive(false);
    }
    public void ComingSoonButton_OnClick()
    {
        _soundManagerScripts.PlayAudioClip("buttonClick");
        comingSoon_Dailog.SetActive(true);
    }
    public void CancelComingSoon_Dialog()
    {
        _soundManagerScripts.PlayAudioClip("buttonClick");
        comingSoon_Dailog.SetActive(false);
    }
    public void FeedbackButton_OnClick()
    {
        _soundManagerScripts.PlayAudioClip("buttonClick");
    }
}
