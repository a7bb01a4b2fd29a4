// A small working replacement for DOTween's DOMoveY: with no frame loop to animate over, it sets the
// transform's y to its end value at once and keeps x and z.
using UnityEngine;

namespace DG.Tweening
{
    public static class TransformTweens
    {
        public static void DOMoveY(this Transform target, float endValue, float duration)
        {
            target.position.y = endValue;
        }
    }
}
