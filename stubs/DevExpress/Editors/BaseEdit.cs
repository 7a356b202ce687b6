// Stand-in for DevExpress.XtraEditors.BaseEdit, written for this program: the common part of every editor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An editor: a Windows Forms control (text box, combo box, date picker, ...) hosted inside, a value in
    /// EditValue and settings in Properties. A change of the value, by the user or by code, raises
    /// EditValueChanging (which can cancel it or replace the new value), then EditValueChanged, then TextChanged.
    /// </summary>
    public class BaseEdit : Control, ISupportInitialize
    {
        private RepositoryItem properties;
        private object editValue;
        private bool textChangedPending;
        private bool changing;
        private BorderStyles borderStyle;

        /// <summary>True while the editor itself writes to its inner control, so that the change is not taken as input.</summary>
        protected bool Updating;

        public BaseEdit()
        {
            properties = CreateRepositoryItem();
            properties.PropertiesChanged += OnPropertiesChanged;
            InnerControl = CreateInnerControl();
            if (InnerControl != null)
            {
                InnerControl.Dock = DockStyle.Fill;
                Controls.Add(InnerControl);
                InnerControl.KeyDown += (s, e) => OnInnerKeyDown(e);
                InnerControl.KeyPress += (s, e) => OnKeyPress(e);
                InnerControl.KeyUp += (s, e) => OnKeyUp(e);
                InnerControl.Click += (s, e) => OnClick(e);
                InnerControl.DoubleClick += (s, e) => OnDoubleClick(e);
                InnerControl.MouseDown += (s, e) => OnMouseDown(e);
                InnerControl.MouseUp += (s, e) => OnMouseUp(e);
                InnerControl.TextChanged += (s, e) => OnInnerTextChanged();
                InnerControl.Enter += (s, e) => RefreshDisplay();
                InnerControl.Leave += (s, e) => RefreshDisplay();
            }
            SetStyle(ControlStyles.Selectable, false);
            ApplyPropertiesQuietly();
        }

        /// <summary>The hosted Windows Forms control that shows the value.</summary>
        protected Control InnerControl { get; }

        public RepositoryItem Properties => properties;

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; ApplyPropertiesQuietly(); }
        }

        public event ChangingEventHandler EditValueChanging
        {
            add { properties.EditValueChanging += value; }
            remove { properties.EditValueChanging -= value; }
        }

        public event EventHandler EditValueChanged
        {
            add { properties.EditValueChanged += value; }
            remove { properties.EditValueChanged -= value; }
        }

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => ChangeEditValue(value, false);
        }

        /// <summary>The value as text: empty for no value, else the text Properties gives for it.</summary>
        public override string Text
        {
            get => RepositoryItem.IsNull(editValue) ? string.Empty : properties.GetDisplayText(editValue);
            set => EditValue = ParseText(value);
        }

        public override bool Focused => base.Focused || InnerControl != null && InnerControl.Focused;

        public new bool Focus() => InnerControl != null ? InnerControl.Focus() : base.Focus();

        public new void Select()
        {
            if (InnerControl != null) InnerControl.Select();
            else base.Select();
        }

        /// <summary>Makes the editor use a shared item (a grid column's) instead of its own.</summary>
        internal void UseProperties(RepositoryItem item)
        {
            properties.PropertiesChanged -= OnPropertiesChanged;
            properties = item;
            properties.PropertiesChanged += OnPropertiesChanged;
            ApplyPropertiesQuietly();
            RefreshDisplay();
        }

        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();

        protected virtual Control CreateInnerControl() => null;

        /// <summary>The value that a text stands for.</summary>
        protected virtual object ParseText(string text) => text;

        /// <summary>Brings a value given by code to the type the editor keeps (e.g. a number for a spin editor).</summary>
        protected virtual object NormalizeValue(object value) => value;

        /// <summary>Shows the current value in the inner control.</summary>
        protected virtual void ShowValue() { }

        /// <summary>Applies the settings of Properties to the inner control.</summary>
        protected virtual void ApplyProperties()
        {
            if (InnerControl is TextBoxBase box)
            {
                box.ReadOnly = properties.ReadOnly;
                box.BorderStyle = borderStyle == BorderStyles.NoBorder || properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
            if (InnerControl != null)
            {
                properties.Appearance.ApplyTo(InnerControl);
                InnerControl.Enabled = properties.Enabled;
            }
        }

        /// <summary>
        /// Changes the value, raising EditValueChanging (cancelable), EditValueChanged and TextChanged.
        /// byUser: the inner control already shows the new value. Returns false when a handler cancelled it.
        /// </summary>
        protected bool ChangeEditValue(object value, bool byUser)
        {
            bool was = changing;
            changing = true;
            try { return ChangeEditValueCore(NormalizeValue(value), byUser); }
            finally { changing = was; }
        }

        private bool ChangeEditValueCore(object value, bool byUser)
        {
            if (Equals(editValue, value))
            {
                if (!byUser) RefreshDisplay();
                return true;
            }
            ChangingEventArgs e = new ChangingEventArgs(editValue, value);
            if (!properties.RaiseEditValueChanging(this, e))
            {
                // The inner control goes back to the old value's text: no change to report.
                RefreshDisplay();
                textChangedPending = false;
                return false;
            }
            editValue = NormalizeValue(e.NewValue);
            if (!byUser || !Equals(e.NewValue, value)) RefreshDisplay();
            OnEditValueChanged();
            if (textChangedPending || byUser)
            {
                textChangedPending = false;
                OnTextChanged(EventArgs.Empty);
            }
            return true;
        }

        /// <summary>Raises EditValueChanged; editors add their own events after it.</summary>
        protected virtual void OnEditValueChanged() => properties.RaiseEditValueChanged(this);

        /// <summary>Shows the value again; a text change this makes outside a value change raises TextChanged at once.</summary>
        protected void RefreshDisplay()
        {
            bool was = Updating;
            Updating = true;
            try { ShowValue(); }
            finally { Updating = was; }
            if (!changing && textChangedPending)
            {
                textChangedPending = false;
                OnTextChanged(EventArgs.Empty);
            }
        }

        /// <summary>The user changed the inner control; takes its content as the new value.</summary>
        protected virtual void OnUserInput() { }

        private void OnInnerTextChanged()
        {
            if (Updating)
            {
                textChangedPending = true;
                return;
            }
            OnUserInput();
        }

        protected virtual void OnInnerKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Enter && properties is RepositoryItemTextEdit text && text.ValidateOnEnterKey)
                ValidateEditor();
        }

        /// <summary>Raises Validating and, when not cancelled, Validated.</summary>
        protected bool ValidateEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (e.Cancel) return false;
            OnValidated(EventArgs.Empty);
            return true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            InnerControl?.Focus();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (InnerControl != null && !Enabled && !properties.AppearanceDisabled.ForeColor.IsEmpty) InnerControl.ForeColor = properties.AppearanceDisabled.ForeColor;
            else if (InnerControl != null) InnerControl.ForeColor = ForeColor;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (InnerControl != null) InnerControl.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            if (InnerControl != null) InnerControl.ForeColor = ForeColor;
        }

        protected override Size DefaultSize => new Size(100, 20);

        public void BeginInit() { }
        public void EndInit() { }

        private void OnPropertiesChanged(object sender, EventArgs e)
        {
            ApplyPropertiesQuietly();
            RefreshDisplay();
        }

        private void ApplyPropertiesQuietly()
        {
            bool was = Updating;
            Updating = true;
            try { ApplyProperties(); }
            finally { Updating = was; }
        }
    }
}
