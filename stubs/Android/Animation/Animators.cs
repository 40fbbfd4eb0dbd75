// Stand-in for Android.Animation: an animator applies its end value when started.
using Android.Graphics;
using Android.Views;

namespace Android.Animation
{
    public interface ITypeEvaluator
    {
    }

    public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
    {
    }

    public abstract class Animator : Java.Lang.Object
    {
        public virtual void Start()
        {
        }
    }

    public class ValueAnimator : Animator
    {
        public virtual ValueAnimator SetDuration(long duration)
        {
            return this;
        }

        public void SetEvaluator(ITypeEvaluator value)
        {
        }
    }

    public sealed class ObjectAnimator : ValueAnimator
    {
        Java.Lang.Object m_target;
        string m_propertyName;
        int[] m_values;

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values)
        {
            return new ObjectAnimator { m_target = target, m_propertyName = propertyName, m_values = values };
        }

        public override ValueAnimator SetDuration(long duration)
        {
            return this;
        }

        /// <summary>
        /// Unlike Android, which animates over the set duration, this stub at once sets the last
        /// value, and only for a View's "backgroundColor".
        /// </summary>
        public override void Start()
        {
            if (m_propertyName == "backgroundColor" && m_target is View view && m_values.Length > 0)
            {
                view.SetBackgroundColor(new Color(m_values[m_values.Length - 1]));
            }
        }
    }
}
