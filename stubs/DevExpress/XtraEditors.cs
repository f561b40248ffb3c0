// 替身：DevExpress XtraEditors 的一小部分，只含 MainForm 用到的类型与成员，由 WinForms 控件完成实际工作。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>外观设置：只影响样式，替身中不起作用</summary>
    public class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class QueryResultValueEventArgs : EventArgs
    {
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>编辑器设置，BarEditItem 据此创建编辑控件</summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; }
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal abstract Control CreateEditor();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();

        internal override Control CreateEditor()
        {
            return new TextEdit(this);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    /// <summary>
    /// CreateEditor is inherited from RepositoryItemTextEdit, so button and combo editors are plain
    /// text boxes without buttons or a list, unlike DevExpress.
    /// </summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        private PopupContainerControl popupControl;

        public event EventHandler Popup;
        public event QueryResultValueEventHandler QueryResultValue;

        /// <summary>下拉时显示的面板，弹出之前隐藏</summary>
        public PopupContainerControl PopupControl
        {
            get { return popupControl; }
            set
            {
                popupControl = value;
                popupControl.Visible = false;
            }
        }

        internal override Control CreateEditor()
        {
            return new PopupContainerEdit(this);
        }

        internal void RaisePopup(object sender)
        {
            Popup?.Invoke(sender, EventArgs.Empty);
        }

        internal object RaiseQueryResultValue(object sender, object value)
        {
            QueryResultValueEventArgs e = new QueryResultValueEventArgs { Value = value };
            QueryResultValue?.Invoke(sender, e);
            return e.Value;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class GroupControl : PanelControl
    {
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>文本框；设置了正则掩码时只接受与掩码相符的文本</summary>
    public class TextEdit : TextBox
    {
        private string acceptedText = "";

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            Properties = properties;
        }

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == acceptedText)
            {
                return;
            }
            MaskProperties mask = Properties.Mask;
            // Every change must match the whole mask or is reverted to the last accepted text,
            // with the caret at the end; DevExpress accepts partial input that can still be
            // completed.
            if (mask.MaskType == MaskType.RegEx && !Regex.IsMatch(Text, "^(?:" + mask.EditMask + ")$"))
            {
                Text = acceptedText;
                SelectionStart = Text.Length;
                return;
            }
            acceptedText = Text;
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>带下拉按钮的编辑框，按钮打开 PopupControl</summary>
    public class PopupContainerEdit : Panel
    {
        private readonly RepositoryItemPopupContainerEdit properties;
        private readonly TextEdit textEdit;

        internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties)
        {
            this.properties = properties;
            textEdit = new TextEdit(properties) { Dock = DockStyle.Fill };
            Button dropDown = new Button { Text = "▼", Dock = DockStyle.Right, Width = 22 };
            dropDown.Click += delegate
            {
                if (properties.PopupControl.Visible)
                {
                    ClosePopup();
                }
                else
                {
                    ShowPopup();
                }
            };
            Controls.Add(textEdit);
            Controls.Add(dropDown);
            Height = textEdit.PreferredHeight;
        }

        public override string Text
        {
            get { return textEdit.Text; }
            set { textEdit.Text = value; }
        }

        private void ShowPopup()
        {
            PopupContainerControl popup = properties.PopupControl;
            popup.OwnerEdit = this;
            properties.RaisePopup(this);
            // The panel is placed in its own parent, just below the edit, so PopupControl needs a
            // parent; DevExpress shows it in a separate popup window.
            popup.Location = popup.Parent.PointToClient(PointToScreen(new Point(0, Height)));
            popup.Visible = true;
            popup.BringToFront();
        }

        public void ClosePopup()
        {
            properties.PopupControl.Visible = false;
            // Only the drop-down button closes the panel, unlike DevExpress, which also closes it
            // on a click elsewhere; the handler's Value, starting as the current text, becomes the
            // new text.
            Text = Convert.ToString(properties.RaiseQueryResultValue(this, Text));
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }
}
