// Stand-in for DOTween's Tweener: a tween of one value.
namespace DG.Tweening
{
    public abstract class Tweener : Tween
    {
        internal Tweener(float p_duration) : base(p_duration)
        {
        }
    }
}
