// Stand-in for DOTween: the scripts import its namespace and call nothing in it.
namespace DG.Tweening { }
