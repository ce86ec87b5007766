// Stand-in for the DevExpress XtraTab / XtraEditors controls (a commercial library that no
// registry here serves). Only the members that the GC editors call, written over the WinForms
// TabControl, TabPage and Button. Look-and-feel settings are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings; kept only so that designer code can set them.</summary>
    public class UserLookAndFeel
    {
        /// <summary>
        /// Style, UseDefaultLookAndFeel, UseWindowsXPTheme and SkinName are only stored and never
        /// read, so neither a button nor the tab control changes its look. In DevExpress these
        /// settings choose the skin or style that the control is painted with.
        /// </summary>
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>A push button with an image placed by ImageLocation.</summary>
    public class SimpleButton : Button
    {
        private ImageLocation m_imageLocation;
        private readonly DevExpress.LookAndFeel.UserLookAndFeel m_lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return m_lookAndFeel; } }

        public ImageLocation ImageLocation
        {
            get { return m_imageLocation; }
            set
            {
                m_imageLocation = value;
                ContentAlignment align;
                // Only ImageLocation names that ContentAlignment also has will move the image.
                // Default has no counterpart, so it leaves ImageAlign as it was instead of letting
                // the button choose a placement.
                if (Enum.TryParse(value.ToString(), out align))
                {
                    ImageAlign = align;
                }
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    internal static class NamespaceHolder { }
}

namespace DevExpress.XtraTab.ViewInfo
{
    internal static class NamespaceHolder { }
}

namespace DevExpress.XtraTab
{
    /// <summary>Colours of a page's tab header.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class PageAppearance
    {
        private readonly AppearanceObject m_header = new AppearanceObject();
        public AppearanceObject Header { get { return m_header; } }
    }

    public class XtraTabPage : TabPage
    {
        private readonly PageAppearance m_appearance = new PageAppearance();
        public XtraTabPage() { }
        public XtraTabPage(string text) : base(text) { }

        /// <summary>Repaints the header strip, which shows the page's text.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }

        /// <summary>The tab control that holds this page.</summary>
        public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }

        /// <summary>Header colours; a change repaints the owning tab strip.</summary>
        public PageAppearance Appearance { get { return m_appearance; } }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Typed view of the tab control's pages.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl m_owner;
        internal XtraTabPageCollection(XtraTabControl owner) { m_owner = owner; }

        private TabControl.TabPageCollection Pages { get { return ((TabControl)m_owner).TabPages; } }

        public int Count { get { return Pages.Count; } }
        public XtraTabPage this[int index] { get { return (XtraTabPage)Pages[index]; } }
        public void Add(XtraTabPage page) { Pages.Add(page); }
        public XtraTabPage Add(string text)
        {
            XtraTabPage page = new XtraTabPage(text);
            Pages.Add(page);
            return page;
        }
        public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage p in pages) Pages.Add(p); }
        public void Insert(int index, XtraTabPage page) { Pages.Insert(index, page); }
        public void Remove(XtraTabPage page) { Pages.Remove(page); }
        public void RemoveAt(int index) { Pages.RemoveAt(index); }
        public void Clear() { Pages.Clear(); }
        public bool Contains(XtraTabPage page) { return Pages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return Pages.IndexOf(page); }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            foreach (TabPage p in Pages) yield return (XtraTabPage)p;
        }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>
    /// Tab control whose SelectedPageChanging / SelectedPageChanged events carry the previous and
    /// the new page; ShowTabHeader = False hides the tab strip.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection m_pages;
        private readonly DevExpress.LookAndFeel.UserLookAndFeel m_lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();
        private DevExpress.Utils.DefaultBoolean m_showTabHeader = DevExpress.Utils.DefaultBoolean.Default;
        private XtraTabPage m_prevPage;

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabControl()
        {
            m_pages = new XtraTabPageCollection(this);
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        /// <summary>Draws each header with the page's Appearance.Header colours.</summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabCount)
            {
                return;
            }
            XtraTabPage page = base.TabPages[e.Index] as XtraTabPage;
            Color back = page != null && !page.Appearance.Header.BackColor.IsEmpty ? page.Appearance.Header.BackColor : SystemColors.Control;
            Color fore = page != null && !page.Appearance.Header.ForeColor.IsEmpty ? page.Appearance.Header.ForeColor : SystemColors.ControlText;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, base.TabPages[e.Index].Text, Font, e.Bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>Designer initialization brackets: layout is suspended in between.</summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }

        /// <summary>Repaints the headers, e.g. after a page's validity colour changed.</summary>
        public void RefreshHeaders()
        {
            Invalidate();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new XtraTabPageCollection TabPages { get { return m_pages; } }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return m_lookAndFeel; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }

        public DevExpress.Utils.DefaultBoolean ShowTabHeader
        {
            get { return m_showTabHeader; }
            set
            {
                m_showTabHeader = value;
                if (value == DevExpress.Utils.DefaultBoolean.False)
                {
                    // The header strip is not removed. The headers become flat buttons sized 0 by
                    // 1, while DevExpress draws no tab headers at all when ShowTabHeader is False.
                    Appearance = TabAppearance.FlatButtons;
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(0, 1);
                }
                else
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                }
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (!e.Cancel && SelectedPageChanging != null)
            {
                // Mono raises Selecting after the index has changed: the page left is the one
                // recorded at the last change, not SelectedTabPage.
                TabPageChangingEventArgs args = new TabPageChangingEventArgs(m_prevPage, e.TabPage as XtraTabPage);
                SelectedPageChanging(this, args);
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            XtraTabPage prev = m_prevPage != null && TabPages.Contains(m_prevPage) ? m_prevPage : null;
            m_prevPage = page;
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(this, new TabPageChangedEventArgs(prev, page));
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (m_prevPage == null)
            {
                m_prevPage = SelectedTabPage;
            }
        }
    }
}
