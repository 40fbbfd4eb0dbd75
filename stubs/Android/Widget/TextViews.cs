// Stand-in for Android.Widget text and button views: they keep text, checked state and raise their events.
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string m_text = "";

        public TextView(Context context) : base(context)
        {
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return m_text; }
            set
            {
                m_text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(m_text));
            }
        }

        public string Hint { get; set; }
        public virtual Typeface Typeface { get; set; }

        /// <summary>
        /// This does nothing in this stub, so the text color never changes; Android's TextView
        /// applies the color.
        /// </summary>
        public virtual void SetTextColor(Color color)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public virtual InputTypes InputType { get; set; }

        /// <summary>
        /// This is empty in this stub: the cursor does not move and an out-of-range index is not
        /// rejected, unlike Android's EditText, which throws.
        /// </summary>
        public void SetSelection(int index)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }

        bool m_checked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked != value)
                {
                    m_checked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// A tap only checks it; checking it unchecks the other radio buttons of its RadioGroup.
    /// </summary>
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set
            {
                base.Checked = value;
                if (value && Parent is RadioGroup group)
                {
                    for (int i = 0; i < group.ChildCount; i++)
                    {
                        if (group.GetChildAt(i) is RadioButton other && other != this)
                        {
                            other.Checked = false;
                        }
                    }
                }
            }
        }

        public override void Toggle()
        {
            Checked = true;
        }
    }
}
