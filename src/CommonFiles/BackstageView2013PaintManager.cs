using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Elegant.Ui.Common.Theme;

namespace Elegant.Ui.CommonFiles
{
    /// <summary>
    /// Implements paint functionality for BackstageView.
    /// </summary>
    public class BackstageView2013PaintManager : BackstageViewPaintManagerBase
    {
        #region Private fields
        
        /// <summary>
        /// These glyphs are built on first request and then reused. Their layout padding is read
        /// only at that moment, so later calls with other arguments get the first glyph unchanged.
        /// </summary>
        private TextureGlyph _backstageViewDefaultLeftPanelBackground;
        private TextureGlyph _backstageViewDefaultRightPanelBackground;
        private TextureGlyph _backstageViewPanelSemiTransparentBackground;
        /// <summary>
        /// Key 0 is idle, 1 is hovered or focused while enabled, and 2 is hovered or focused while
        /// disabled.
        /// </summary>
        private readonly Dictionary<int, Glyph> _buttonBackgroundGlyphs = new Dictionary<int, Glyph>();
        /// <summary>
        /// Key 0 is idle, 1 is hovered (pressed or not), and 2 is pressed but not hovered.
        /// </summary>
        private readonly Dictionary<int, Glyph> _tabBackgroundGlyphs = new Dictionary<int, Glyph>();

        #endregion

        #region Constants

        /// <summary>
        /// Represents height of the shadow that is cast on a page area by a tab.
        /// </summary>
        protected const int BackstageViewTabShadowHeight = 0;

        #endregion

        #region Padding

        /// <summary>
        /// Returns the zero padding.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <returns>
        /// The zero padding.
        /// </returns>
        public override Padding GetPadding(BackstageView backstageView)
        {
            // The view itself adds no padding; spacing comes from the navigation bar, button, tab
            // and page paddings.
            return new Padding(0, 0, 0, 0);
        }

        #endregion

        #region BackstageViewNavigationBar

        /// <summary>
        /// Returns padding for the BackstageView navigation bar.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewNavigationBar">
        /// The <see cref="BackstageView.NavigationBar"/> instance.
        /// </param>
        /// <returns>
        /// The padding for the BackstageView navigation bar.
        /// </returns>
        public override Padding GetBackstageViewNavigationBarPadding(BackstageView backstageView, Control backstageViewNavigationBar)
        {
            // 7 pixels above the first navigation item and 22 below the last. No side padding.
            return new Padding(0, 7, 0, 22);
        }

        #endregion

        #region BackstageViewButton

        #region BackgroundGlyph

        /// <summary>
        /// Returns a background glyph for the specified BackstageView button's state.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewButton">
        /// A <see cref="BackstageViewButton"/> instance.
        /// </param>
        /// <returns>
        /// A background glyph for the specified BackstageView button's state.
        /// </returns>
        public override Glyph GetBackstageViewButtonBackgroundGlyph(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            // For example, a hovered enabled button maps to 1 and a focused disabled button to 2.
            // A button that is neither hovered nor focused stays 0, whatever its Enabled value.
            int backgroundGlyphsIndex = 0;
            if (backstageViewButton.Hovered || backstageViewButton.Focused)
            {
                backgroundGlyphsIndex = (backstageViewButton.Enabled) ? 1 : 2;
            }

            Glyph glyph;
            // Cached entries include Glyph.Empty for key 0, so the no-background case is resolved
            // only once too.
            if (_buttonBackgroundGlyphs.TryGetValue(backgroundGlyphsIndex, out glyph))
            {
                return glyph;
            }

            // Key 0 matches no case below, so its bitmap stays null and Glyph.Empty is what gets
            // cached.
            glyph = Glyph.Empty;
            Bitmap backgroundBitmap = null;

            switch (backgroundGlyphsIndex)
            {
                case 1:
                    backgroundBitmap = Elegant.Ui.Properties.Resources.BVNavBarButtonHovered;
                    break;
                case 2:
                    backgroundBitmap = Elegant.Ui.Properties.Resources.BVNavBarButtonDisabledHovered;
                    break;
            }

            if (backgroundBitmap != null)
            {
                // The padding comes from the overridable layout-padding method, but only when the
                // glyph is first built for this key.
                glyph = new TextureGlyph(backgroundBitmap, GetBackstageViewButtonBackgroundGlyphLayoutPadding(backstageView, backstageViewButton));
            }

            // Empty results are stored as well, so later calls for the same key skip the bitmap
            // lookup.
            _buttonBackgroundGlyphs[backgroundGlyphsIndex] = glyph;

            return glyph;
        }

        /// <summary>
        /// Returns padding for a layout of the specified BackstageView button's background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewButton">
        /// A <see cref="BackstageViewButton"/> instance.
        /// </param>
        /// <returns>
        /// The padding for for a layout of the specified BackstageView button's background glyph.
        /// </returns>
        public override Padding GetBackstageViewButtonBackgroundGlyphLayoutPadding(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            return new Padding(0);
        }

        #endregion

        #region TextColor

        /// <summary>
        /// Returns a text color for the specified BackstageView button's state.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewButton">
        /// A <see cref="BackstageViewButton"/> instance.
        /// </param>
        /// <returns>
        /// A text color for the specified BackstageView button's state.
        /// </returns>
        public override Color GetBackstageViewButtonTextColor(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            // Disabled buttons get grey text; every enabled button gets white text, whatever its
            // hover or focus state.
            if (!backstageViewButton.Enabled)
            {
                return Color.FromArgb(167, 167, 167);
            }
            else
            {
                return Color.White;
            }
        }

        #endregion

        #endregion

        #region BackstageViewTab

        #region TextColor

        /// <summary>
        /// Returns a text color for the specified BackstageView button's state.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewTab">
        /// A <see cref="BackstageViewTab"/> instance.
        /// </param>
        /// <returns>
        /// A text color for the specified BackstageView button's state.
        /// </returns>
        public override Color GetBackstageViewTabTextColor(BackstageView backstageView, Control backstageViewTab)
        {
            // Tabs that are a ToggleButton read Enabled through that type; any other control reads
            // it through Control. Both paths give grey when disabled and white when enabled.
            ToggleButton customBackstageViewTab = backstageViewTab as ToggleButton;
            if (customBackstageViewTab != null)
            {
                if (!customBackstageViewTab.Enabled)
                {
                    return Color.FromArgb(167, 167, 167);
                }
                else
                {
                    return Color.White;
                }
            }
            else
            {
                if (!backstageViewTab.Enabled)
                {
                    return Color.FromArgb(167, 167, 167);
                }
                else
                {
                    return Color.White;
                }
            }
        }

        #endregion

        #endregion

        #region BackstageViewSeparator

        #region BackgroundGlyph

        /// <summary>
        /// Returns a background glyph  for the specified BackstageView separator's state.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewSeparator">
        /// A <see cref="BackstageViewSeparator"/> instance.
        /// </param>
        /// <returns>
        /// A background glyph  for the specified BackstageView separator's state.
        /// </returns>
        public override Glyph GetBackstageViewSeparatorBackgroundGlyph(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator)
        {
            // A new glyph is built on every call rather than cached. The 22-pixel side insets
            // equal the 22-pixel left padding of buttons and tabs.
            return new TextureGlyph(Elegant.Ui.Properties.Resources.BVNavBarSeparator,
                new Padding(22, 0, 22, 0));
        }

        #endregion

        #region Size

        /// <summary>
        /// Returns size of the specified BackstageView separator.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewSeparator">
        /// A <see cref="BackstageViewSeparator"/> instance.
        /// </param>
        /// <returns>
        /// The size of the specified BackstageView separator.
        /// </returns>
        public override Size GetBackstageViewSeparatorSize(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator)
        {
            // The separator takes up one pixel of height.
            return new Size(0, 1);
        }

        #endregion

        #endregion
        
        #region BackstageViewNavigationBar

        #region Background

        /// <summary>
        /// Returns background fol the specified BackstageView navigation bar.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewNavigationBar">
        /// The <see cref="BackstageView.NavigationBar"/> instance.
        /// </param>
        /// <returns>
        /// The background fol the specified BackstageView navigation bar.
        /// </returns>
        public override Glyph GetBackstageViewNavigationBarBackground(BackstageView backstageView, Control backstageViewNavigationBar)
        {
            // A new glyph is built on every call. The bar background has no layout padding.
            return new TextureGlyph(Elegant.Ui.Properties.Resources.BVNavigationBarBackground, new Padding(0));
        }

        #endregion
        
        #endregion

        #region BackstageViewPage
        
        #region PageTabOverlappingSize

        /// <summary>
        /// Returns the overlapping size of a tab to the specified page area.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewTab">
        /// The tab associated with a page container section that contains the specified page.
        /// </param>
        /// <returns>
        /// The overlapping size.
        /// </returns>
        public override int GetBackstageViewPageTabOverlappingSize(BackstageView backstageView, Control backstageViewTab)
        {
            // Tabs do not overlap the page area, in keeping with BackstageViewTabShadowHeight
            // being 0.
            return 0;
        }

        #endregion

        #region Padding

        /// <summary>
        /// Returns padding for the specified page.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPage">
        /// A <see cref="BackstageViewPage"/> instance.
        /// </param>
        /// <returns>
        /// The padding for the specified page.
        /// </returns>
        public override Padding GetBackstageViewPagePadding(BackstageView backstageView, BackstageViewPage backstageViewPage)
        {
            // One pixel above and below the page and two on the right. No left padding.
            return new Padding(0, 1, 2, 1);
        }

        /// <summary>
        /// Returns padding for the specified page container section.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <returns>
        /// The padding for the specified page container section.
        /// </returns>
        public override Padding GetBackstageViewPageContainerPadding(BackstageView backstageView)
        {
            return new Padding(0, 0, 0, 0);
        }

        #endregion

        #endregion

        #region BackstageViewButton

        #region Padding

        /// <summary>
        /// Returns padding for the specified BackstageView button.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewButton">
        /// A <see cref="BackstageViewButton"/> instance.
        /// </param>
        /// <returns>
        /// The padding for the specified BackstageView button.
        /// </returns>
        public override Padding GetBackstageViewButtonPadding(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            // Buttons and tabs return the same padding, 22 left, 12 top, 10 right and 12 bottom.
            // Changing one without the other makes button rows and tab rows differ in size.
            return new Padding(22, 12, 10, 12);
        }

        /// <summary>
        /// Returns padding for the specified BackstageView button.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewButton">
        /// A <see cref="BackstageViewButton"/> instance.
        /// </param>
        /// <returns>
        /// The padding for the specified BackstageView button.
        /// </returns>
        public override Padding GetBackstageViewButtonMargin(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            // Buttons sit flush against each other; the vertical spacing comes from the 12-pixel
            // top and bottom padding.
            return new Padding(0, 0, 0, 0);
        }

        #endregion

        #endregion

        #region BackstageViewTab

        #region Padding

        /// <summary>
        /// Returns padding for the specified BackstageView button.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewTab">
        /// A <see cref="BackstageView.Tabs"/> or <see cref="BackstageView.UtilityTabs"/> item instance.
        /// </param>
        /// <returns>
        /// The padding for the specified BackstageView button.
        /// </returns>
        public override Padding GetBackstageViewTabPadding(BackstageView backstageView, Control backstageViewTab)
        {
            // Kept equal to GetBackstageViewButtonPadding so tabs and buttons in the navigation
            // bar line up.
            return new Padding(22, 12, 10, 12);
        }

        /// <summary>
        /// Returns padding for the specified BackstageView button.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewTab">
        /// A <see cref="BackstageView.Tabs"/> or <see cref="BackstageView.UtilityTabs"/> item instance.
        /// </param>
        /// <returns>
        /// The padding for the specified BackstageView button.
        /// </returns>
        public override Padding GetBackstageViewTabMargin(BackstageView backstageView, Control backstageViewTab)
        {
            return new Padding(0, 0, 0, 0);
        }

        #endregion

        #endregion

        #region BackstageViewPanel

        #region Background

        /// <summary>
        /// Returns a background glyph for the left panel of the specified BackstageView panel.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPanel">
        /// A <see cref="BackstageViewPanel"/> instance.
        /// </param>
        /// <returns>
        /// A background glyph for the left panel of the specified BackstageView panel.
        /// </returns>
        public override Glyph GetBackstageViewLeftPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            // Any style other than Default falls through to the semi-transparent glyph. That glyph
            // is shared with the right panel.
            if (backstageView.GetPanelStyle(backstageViewPanel) == BackstageViewPanelStyle.Default)
            {
                return GetBackstageViewDefaultLeftPanelBackground(backstageView, backstageViewPanel);
            }
            else
            {
                return GetBackstageViewSemiTransparentPanelBackground(backstageView, backstageViewPanel);
            }
        }

        /// <summary>
        /// Returns a background glyph for the left panel of a BackstageView panel with style <see cref="BackstageViewPanelStyle.Default"/>.
        /// </summary>
        protected virtual Glyph GetBackstageViewDefaultLeftPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            // Built once per paint manager from the first call's arguments; later view and panel
            // arguments do not change it.
            if (_backstageViewDefaultLeftPanelBackground == null)
            {
                _backstageViewDefaultLeftPanelBackground = new TextureGlyph(Elegant.Ui.Properties.Resources.BVLeftPaneBackground,
                    GetBackstageViewLeftPanelBackgroundLayoutPadding(backstageView, backstageViewPanel));
            }

            return _backstageViewDefaultLeftPanelBackground;
        }

        /// <summary>
        /// Returns padding for a background glyph layout for the specified BackstageView panel.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPanel">
        /// A <see cref="BackstageViewPanel"/> instance.
        /// </param>
        /// <returns>
        /// Padding for the specified BackstageView panel's left panel background glyph layout.
        /// </returns>
        public override Padding GetBackstageViewLeftPanelBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            return new Padding(0);
        }

        /// <summary>
        /// Returns a background glyph for the right panel of the specified BackstageView panel.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPanel">
        /// A <see cref="BackstageViewPanel"/> instance.
        /// </param>
        /// <returns>
        /// A background glyph for the right panel of the specified BackstageView panel.
        /// </returns>
        public override Glyph GetBackstageViewRightPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            // Any style other than Default uses the same semi-transparent glyph as the left panel.
            if (backstageView.GetPanelStyle(backstageViewPanel) == BackstageViewPanelStyle.Default)
            {
                return GetBackstageViewDefaultRightPanelBackground(backstageView, backstageViewPanel);
            }
            else
            {
                return GetBackstageViewSemiTransparentPanelBackground(backstageView, backstageViewPanel);
            }
        }

        /// <summary>
        /// Returns a background glyph for the right panel of a BackstageView panel with style <see cref="BackstageViewPanelStyle.Default"/>.
        /// </summary>
        protected virtual Glyph GetBackstageViewDefaultRightPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            // Built once per paint manager from the first call's arguments; later view and panel
            // arguments do not change it.
            if (_backstageViewDefaultRightPanelBackground == null)
            {
                _backstageViewDefaultRightPanelBackground = new TextureGlyph(Elegant.Ui.Properties.Resources.BVRightPaneBackground,
                    GetBackstageViewRightPanelBackgroundLayoutPadding(backstageView, backstageViewPanel));
            }

            return _backstageViewDefaultRightPanelBackground;
        }

        /// <summary>
        /// Returns padding for a background glyph layout for the specified BackstageView panel.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPanel">
        /// A <see cref="BackstageViewPanel"/> instance.
        /// </param>
        /// <returns>
        /// Padding for the specified BackstageView panel's right panel background glyph layout.
        /// </returns>
        public override Padding GetBackstageViewRightPanelBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            return new Padding(0);
        }

        #endregion

        #region Background (seldomly used methods)

        /// <summary>
        /// Returns a background glyph for the specified BackstageView panel with style <see cref="BackstageViewPanelStyle.SemiTransparent"/>.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPanel">
        /// A <see cref="BackstageViewPanel"/> instance.
        /// </param>
        /// <returns>
        /// A background glyph for the specified BackstageView panel with style <see cref="BackstageViewPanelStyle.SemiTransparent"/>.
        /// </returns>
        protected virtual Glyph GetBackstageViewSemiTransparentPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel)
        {
            // One glyph with a fixed 1-pixel padding serves both left and right panels. The method
            // arguments are not read.
            if (_backstageViewPanelSemiTransparentBackground == null)
            {
                _backstageViewPanelSemiTransparentBackground = new TextureGlyph(Elegant.Ui.Properties.Resources.BVSemiTransparentPanelBackground,
                                new Padding(1));
            }

            return _backstageViewPanelSemiTransparentBackground;
        }

        #endregion

        #endregion

        #region ImageToTextSpace

        /// <summary>
        /// Returns the space in pixels between the button's image and text.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewButton">
        /// A <see cref="BackstageViewButton"/> instance.
        /// </param>
        /// <returns>
        /// The space in pixels between the button's image and text.
        /// </returns>
        public override int GetBackstageViewButtonImageToTextSpace(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            // Five pixels between a button's image and its text.
            return 5;
        }

        #endregion

        #region PageBackground

        #region BackgroundGlyph

        private Glyph _backgroundGlyph;

        /// <summary>
        /// Returns the background for the specified BackstageView.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <returns>
        /// The background for the specified BackstageView.
        /// </returns>
        public override Glyph GetBackgroundGlyph(BackstageView backstageView)
        {
            // After the first call the cached glyph is returned. GetBackgroundGlyphLayoutPadding
            // is therefore read only once.
            if (_backgroundGlyph != null)
            {
                return _backgroundGlyph;
            }

            _backgroundGlyph = new TextureGlyph(Elegant.Ui.Properties.Resources.BVBackground, GetBackgroundGlyphLayoutPadding(backstageView));

            return _backgroundGlyph;
        }

        /// <summary>
        /// Returns the layout padding for the background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> object.
        /// </param>
        /// <returns>
        /// The layout padding for the background glyph.
        /// </returns>
        public override Padding GetBackgroundGlyphLayoutPadding(BackstageView backstageView)
        {
            return Padding.Empty;
        }

        private TextureGlyph _backstageViewPageBackground;
        /// <summary>
        /// Returns the background for the page of the specified BackstageView.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewPage">
        /// A <see cref="BackstageViewPage"/> instance.
        /// </param>
        /// <returns>
        /// The background for the page of the specified BackstageView.
        /// </returns>
        public override Glyph GetBackstageViewPageBackground(BackstageView backstageView, BackstageViewPage backstageViewPage)
        {
            // One page background is shared by all pages of every view this manager paints. Its
            // padding is taken from the first page requested.
            if (_backstageViewPageBackground == null)
            {
                _backstageViewPageBackground = new TextureGlyph(Elegant.Ui.Properties.Resources.BVPageBackground,
                    GetBackstageViewPageBackgroundLayoutPadding(backstageView, backstageViewPage));
            }
            return _backstageViewPageBackground;
        }

        /// <summary>
        /// Returns the layout padding for the page background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> object.
        /// </param>
        /// <param name="backstageViewPage">
        /// A <see cref="BackstageViewPage"/> instance.
        /// </param>
        /// <returns>
        /// The layout padding for the page background glyph.
        /// </returns>
        public override Padding GetBackstageViewPageBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPage backstageViewPage)
        {
            return Padding.Empty;
        }

        /// <summary>
        /// Returns a background glyph for the tab.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewTab">
        /// A <see cref="BackstageView.Tabs"/> or <see cref="BackstageView.UtilityTabs"/> item instance.
        /// </param>
        /// <returns>
        /// A background glyph for the tab.
        /// </returns>
        public override Glyph GetBackstageViewTabBackgroundGlyph(BackstageView backstageView, Control backstageViewTab)
        {
            // Tabs here must be ToggleButton instances; any other control makes this cast throw
            // InvalidCastException.
            ToggleButton tabButton = (ToggleButton) backstageViewTab;

            // Pressed and hovered maps to 1, the same as hovered alone. Pressed only maps to 2,
            // and neither maps to 0.
            int backgroundGlyphsIndex = 0;
            if (tabButton.Pressed)
            {
                backgroundGlyphsIndex = (tabButton.Hovered) ? 1 : 2;
            }
            else if (tabButton.Hovered)
            {
                backgroundGlyphsIndex = 1;
            }

            Glyph glyph;
            if (_tabBackgroundGlyphs.TryGetValue(backgroundGlyphsIndex, out glyph))
            {
                return glyph;
            }

            glyph = Glyph.Empty;
            Bitmap backgroundBitmap = null;

            // This choice must stay in step with the key mapping above. The cache is keyed by
            // index, so a mismatch would make the stored glyph depend on which state was painted
            // first.
            if (tabButton.Pressed)
            {
                backgroundBitmap = (tabButton.Hovered) ? Elegant.Ui.Properties.Resources.BVTabHovered : Elegant.Ui.Properties.Resources.BVTabPressed;
            }
            else if (tabButton.Hovered)
            {
                backgroundBitmap = Elegant.Ui.Properties.Resources.BVTabHovered;
            }

            if (backgroundBitmap != null)
            {
                glyph = new TextureGlyph(backgroundBitmap, new Padding(0));
            }

            // Empty results for key 0 are cached as well.
            _tabBackgroundGlyphs[backgroundGlyphsIndex] = glyph;

            return glyph;
        }

        /// <summary>
        /// Returns a background glyph for the space between the tab and the page.
        /// </summary>
        /// <param name="backstageView">
        /// A <see cref="BackstageView"/> instance.
        /// </param>
        /// <param name="backstageViewTab">
        /// A <see cref="BackstageView.Tabs"/> or <see cref="BackstageView.UtilityTabs"/> item instance.
        /// </param>
        /// <returns>
        /// A background glyph for the tab-to-page space.
        /// </returns>
        protected Glyph GetBackstageViewTabToPageOverlappingGlyph(BackstageView backstageView, Control backstageViewTab)
        {
            // The space between tab and page is filled with the tab's own background glyph, so it
            // follows the tab's pressed and hovered look.
            return GetBackstageViewTabBackgroundGlyph(backstageView, backstageViewTab);
        }

        #endregion

        #endregion

        #region SliderPaintManager

        /// <summary>
        /// Created on first access and then reused for the lifetime of this paint manager.
        /// </summary>
        private ISliderPaintManager _sliderPaintManager;
        
        public override ISliderPaintManager SliderPaintManager
        {
            get
            {
                if (_sliderPaintManager == null)
                {
                    _sliderPaintManager = new BackstageViewSlider2013PaintManager();
                }

                return _sliderPaintManager;
            }
        }

        #endregion

        #region ControlPaintManager

        /// <summary>
        /// Each child paint manager below is created on its first get and then returned unchanged.
        /// The controls inside a BackstageView therefore share one instance per control type.
        /// </summary>
        private ITextBoxPaintManager _textBoxPaintManager;
        private IMaskedTextBoxPaintManager _maskedTextBoxPaintManager;
        private IComboBoxPaintManager _comboBoxPaintManager;
        private INumericUpDownPaintManager _numericUpDownPaintManager;
        private IDateTimePickerPaintManager _dateTimePickerPaintManager;
        private IButtonPaintManager _buttonPaintManager;
        private IDropDownPaintManager _dropDownPaintManager;
        private IToggleButtonPaintManager _toggleButtonPaintManager;
        private ISplitButtonPaintManager _splitButtonPaintManager;
        private ICheckBoxPaintManager _checkBoxPaintManager;
        private IRadioButtonPaintManager _radioButtonPaintManager;
        private IPanelPaintManager _panelPaintManager;
        private ILabelPaintManager _labelPaintManager;

        public override ITextBoxPaintManager TextBoxPaintManager
        {
            get
            {
                if (_textBoxPaintManager == null)
                {
                    _textBoxPaintManager = new Elegant.Ui.Common.BackstageViewTextBox2013PaintManager();
                }

                return _textBoxPaintManager;
            }
        }

        public override IMaskedTextBoxPaintManager MaskedTextBoxPaintManager
        {
            get
            {
                if (_maskedTextBoxPaintManager == null)
                {
                    _maskedTextBoxPaintManager = new BackstageViewMaskedTextBoxPaintManager();
                }

                return _maskedTextBoxPaintManager;
            }
        }

        public override IComboBoxPaintManager ComboBoxPaintManager
        {
            get
            {
                if (_comboBoxPaintManager == null)
                {
                    _comboBoxPaintManager = new BackstageViewComboBox2013PaintManager();
                }

                return _comboBoxPaintManager;
            }
        }

        public override INumericUpDownPaintManager NumericUpDownPaintManager
        {
            get
            {
                if (_numericUpDownPaintManager == null)
                {
                    _numericUpDownPaintManager = new BackstageViewNumericUpDown2013PaintManager();
                }

                return _numericUpDownPaintManager;
            }
        }

        public override IDateTimePickerPaintManager DateTimePickerPaintManager
        {
            get
            {
                if (_dateTimePickerPaintManager == null)
                {
                    _dateTimePickerPaintManager = new BackstageViewDateTimePicker2013PaintManager();
                }

                return _dateTimePickerPaintManager;
            }
        }

        /// <summary>
        /// Gets a button paint manager.
        /// </summary>
        public override IButtonPaintManager ButtonPaintManager
        {
            get
            {
                if (_buttonPaintManager == null)
                {
                    _buttonPaintManager = new BackstageViewButton2013PaintManager();
                }

                return _buttonPaintManager;
            }
        }

        /// <summary>
        /// Gets a dropdown paint manager.
        /// </summary>
        public override IDropDownPaintManager DropDownPaintManager
        {
            get
            {
                if (_dropDownPaintManager == null)
                {
                    _dropDownPaintManager = new BackstageViewDropDown2013PaintManager();
                }

                return _dropDownPaintManager;
            }
        }

        /// <summary>
        /// Gets a toggle button paint manager.
        /// </summary>
        public override IToggleButtonPaintManager ToggleButtonPaintManager
        {
            get
            {
                if (_toggleButtonPaintManager == null)
                {
                    _toggleButtonPaintManager = new BackstageViewToggleButton2013PaintManager();
                }

                return _toggleButtonPaintManager;
            }
        }

        /// <summary>
        /// Gets a split button paint manager.
        /// </summary>
        public override ISplitButtonPaintManager SplitButtonPaintManager
        {
            get
            {
                if (_splitButtonPaintManager == null)
                {
                    _splitButtonPaintManager = new BackstageViewSplitButton2013PaintManager();
                }

                return _splitButtonPaintManager;
            }
        }

        /// <summary>
        /// Gets a check box paint manager.
        /// </summary>
        public override ICheckBoxPaintManager CheckBoxPaintManager
        {
            get
            {
                if (_checkBoxPaintManager == null)
                {
                    _checkBoxPaintManager = new BackstageViewCheckBox2013PaintManager();
                }

                return _checkBoxPaintManager;
            }
        }

        /// <summary>
        /// Gets a radio button paint manager.
        /// </summary>
        public override IRadioButtonPaintManager RadioButtonPaintManager
        {
            get
            {
                if (_radioButtonPaintManager == null)
                {
                    _radioButtonPaintManager = new BackstageViewRadioButtonPaintManager();
                }

                return _radioButtonPaintManager;
            }
        }
        
        /// <summary>
        /// Gets a panel paint manager.
        /// </summary>
        public override IPanelPaintManager PanelPaintManager
        {
            get
            {
                if (_panelPaintManager == null)
                {
                    _panelPaintManager = new BackstageViewPanelPaintManager();
                }

                return _panelPaintManager;
            }
        }

        /// <summary>
        /// Gets a label paint manager.
        /// </summary>
        public override ILabelPaintManager LabelPaintManager
        {
            get
            {
                if (_labelPaintManager == null)
                {
                    _labelPaintManager = new BackstageViewLabelPaintManager();
                }

                return _labelPaintManager;
            }
        }

        #endregion

        #region SeparatorPaintManager

        /// <summary>
        /// Created on first access and then reused, like the control paint managers above.
        /// </summary>
        private ISeparatorPaintManager _separatorPaintManager;
        
        /// <summary>
        /// Returns a paint manager for <see cref="Separator"/> controls.
        /// </summary>
        public override ISeparatorPaintManager SeparatorPaintManager
        {
            get
            {
                if (_separatorPaintManager == null)
                {
                    _separatorPaintManager = new BackstageViewSeparatorPaintManager2013();
                }

                return _separatorPaintManager;
            }
        }

        #endregion
    }
}
