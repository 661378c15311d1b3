// Stand-in for DOTween's float tweener behind DOFade: moves a CanvasGroup's alpha from its value at creation.
using UnityEngine;

namespace DG.Tweening
{
    internal sealed class FadeTweener : Tweener
    {
        private readonly CanvasGroup _target;
        private readonly float _startValue;
        private readonly float _endValue;

        internal FadeTweener(CanvasGroup p_target, float p_endValue, float p_duration) : base(p_duration)
        {
            _target = p_target;
            _startValue = p_target.alpha;
            _endValue = p_endValue;
        }

        internal override void Apply(float p_fraction)
        {
            _target.alpha = p_fraction >= 1f ? _endValue : _startValue + (_endValue - _startValue) * p_fraction;
        }
    }
}
