// 替身：DevExpress XtraBars 的一小部分，只含 MainForm 用到的类型与成员；工具栏项由 WinForms 的标签、编辑框与按钮显示。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top, Bottom, Left, Right }

    public enum BarLinkUserDefines { None, Width, PaintStyle }

    public enum BarItemPaintStyle { Standard, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>工具栏管理器：依次把停靠控件放在窗体的上、下、左、右，把工具栏项放进对应的停靠控件</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Form Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count; i++)
            {
                // Sides follow each dock control's index in DockControls, Top, Bottom, Left, Right
                // in turn; DevExpress uses each control's own Dock setting.
                DockControls[i].Dock = sides[i];
            }
            foreach (Bar bar in Bars)
            {
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    Control control = link.Item.Control;
                    if (link.UserDefine == BarLinkUserDefines.Width)
                    {
                        control.Width = link.Width;
                    }
                    // The bar's DockStyle indexes the same list; DockCol and DockRow are ignored,
                    // unlike DevExpress.
                    DockControls[(int)bar.DockStyle].Controls.Add(control);
                }
            }
        }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public string Text { get; set; }
    }

    /// <summary>停靠控件：从左到右排列工具栏项，高度随内容</summary>
    public class BarDockControl : FlowLayoutPanel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            WrapContents = false;
        }
    }

    /// <summary>工具栏项在工具栏上的链接；Width 为编辑框宽度</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefine = userDefine;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width)
            : this(item, beginGroup)
        {
            UserDefine = userDefine;
            Width = width;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, string keyTip, BarItemPaintStyle paintStyle)
            : this(userDefine, item, caption, beginGroup, visible, mostRecentlyUsed, width)
        {
        }

        public BarItem Item { get; }
        public BarLinkUserDefines UserDefine { get; }
        public int Width { get; }
    }

    public abstract class BarItem : Component
    {
        private Control control;

        public string Caption { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>显示该项的控件，首次使用时创建</summary>
        internal Control Control
        {
            get
            {
                if (control == null)
                {
                    // Caption, Glyph and Edit are read only here, on first use, so later changes
                    // to them do not reach the shown control, unlike DevExpress items.
                    control = CreateControl();
                    control.Anchor = AnchorStyles.Left;
                }
                return control;
            }
        }

        internal abstract Control CreateControl();
    }

    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }

        internal override Control CreateControl()
        {
            return new Label { Text = Caption, AutoSize = true };
        }
    }

    /// <summary>工具栏上的编辑框，由 Edit 创建；EditValue 即编辑框的内容</summary>
    public class BarEditItem : BarItem
    {
        public RepositoryItem Edit { get; set; }

        public object EditValue
        {
            // EditValue is the editor's text: setting null reads back as an empty string, while
            // DevExpress keeps the value object as set.
            get { return Control.Text; }
            set { Control.Text = Convert.ToString(value); }
        }

        internal override Control CreateControl()
        {
            return Edit.CreateEditor();
        }
    }

    public class BarLargeButtonItem : BarItem
    {
        public bool Enabled
        {
            get { return Control.Enabled; }
            set { Control.Enabled = value; }
        }

        public Image Glyph { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal override Control CreateControl()
        {
            Button button = new Button
            {
                Text = Caption,
                Image = Glyph,
                TextImageRelation = TextImageRelation.ImageAboveText,
                AutoSize = true
            };
            button.Click += delegate { ItemClick?.Invoke(this, new ItemClickEventArgs()); };
            return button;
        }
    }
}
