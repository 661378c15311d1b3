// Stand-in for DOTween's TweenCallback: a tween's completion callback.
namespace DG.Tweening
{
    public delegate void TweenCallback();
}
