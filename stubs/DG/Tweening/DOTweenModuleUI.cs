// Stand-in for DOTween's UI module: the CanvasGroup fade.
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this CanvasGroup p_target, float p_endValue, float p_duration)
        {
            var tweener = new FadeTweener(p_target, p_endValue, p_duration);
            EngineLoop.AddTween(tweener);
            return tweener;
        }
    }
}
