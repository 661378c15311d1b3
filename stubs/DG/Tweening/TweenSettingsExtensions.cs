// Stand-in for DOTween's TweenSettingsExtensions: sets a tween's completion callback.
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T p_t, TweenCallback p_action) where T : Tween
        {
            p_t.OnCompleteCallback = p_action;
            return p_t;
        }
    }
}
