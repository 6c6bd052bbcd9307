// Stand-in for the DOTween plug-in: the scripts only import its namespace and call nothing of it.
namespace DG.Tweening { }
