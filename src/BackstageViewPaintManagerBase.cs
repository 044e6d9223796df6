namespace Elegant.Ui
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Base class for classes that provide UI rendering for <see cref="BackstageView"/> and related controls.
    /// </summary>
    public abstract class BackstageViewPaintManagerBase : IBackstageViewPaintManager
    {
        /// <summary>
        /// Gets the Backstage View button margin.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button.
        /// </param>
        /// <returns>
        /// The Backstage View button margin.
        /// </returns>
        public abstract Padding GetBackstageViewButtonMargin(BackstageView backstageView, BackstageViewButton backstageViewButton);

        /// <summary>
        /// Gets the Backstage View button padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button.
        /// </param>
        /// <returns>
        /// The Backstage View button padding.
        /// </returns>
        public abstract Padding GetBackstageViewButtonPadding(BackstageView backstageView, BackstageViewButton backstageViewButton);

        /// <summary>
        /// Gets the Backstage View page container padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the page container.
        /// </param>
        /// <returns>
        /// The Backstage View page container padding.
        /// </returns>
        public abstract Padding GetBackstageViewPageContainerPadding(BackstageView backstageView);

        /// <summary>
        /// Gets the Backstage View page padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the page.
        /// </param>
        /// <param name="backstageViewPage">
        /// The Backstage View page.
        /// </param>
        /// <returns>
        /// The Backstage View page padding.
        /// </returns>
        public abstract Padding GetBackstageViewPagePadding(BackstageView backstageView, BackstageViewPage backstageViewPage);

        /// <summary>
        /// Gets the background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View.
        /// </param>
        /// <returns>
        /// The background glyph.
        /// </returns>
        public abstract Glyph GetBackgroundGlyph(BackstageView backstageView);

        /// <summary>
        /// Gets Background glyph layout padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View.
        /// </param>
        /// <returns>
        /// Background glyph layout padding.
        /// </returns>
        public abstract Padding GetBackgroundGlyphLayoutPadding(BackstageView backstageView);

        /// <summary>
        /// Gets the Backstage View tab margin.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the tab.
        /// </param>
        /// <param name="backstageViewTab">
        /// The Backstage View tab.
        /// </param>
        /// <returns>
        /// The Backstage View tab margin.
        /// </returns>
        public abstract Padding GetBackstageViewTabMargin(BackstageView backstageView, Control backstageViewTab);

        /// <summary>
        /// Gets the Backstage View tab padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the tab.
        /// </param>
        /// <param name="backstageViewTab">
        /// The Backstage View tab.
        /// </param>
        /// <returns>
        /// The Backstage View tab padding.
        /// </returns>
        public abstract Padding GetBackstageViewTabPadding(BackstageView backstageView, Control backstageViewTab);

        /// <summary>
        /// Gets the Backstage View navigation bar padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the navigation bar.
        /// </param>
        /// <param name="backstageViewNavigationBar">
        /// The Backstage View navigation bar.
        /// </param>
        /// <returns>
        /// The Backstage View navigation bar padding.
        /// </returns>
        public abstract Padding GetBackstageViewNavigationBarPadding(BackstageView backstageView, Control backstageViewNavigationBar);

        /// <summary>
        /// Gets the Backstage View page background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View page.
        /// </param>
        /// <param name="backstageViewPage">
        /// The Backstage View page.
        /// </param>
        /// <returns>
        /// The Backstage View page background.
        /// </returns>
        public abstract Glyph GetBackstageViewPageBackground(BackstageView backstageView, BackstageViewPage backstageViewPage);

        /// <summary>
        /// Gets Backstage View page background layout padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View page.
        /// </param>
        /// <param name="backstageViewPage">
        /// The Backstage View page.
        /// </param>
        /// <returns>
        /// The Backstage View page background layout padding.
        /// </returns>
        public abstract Padding GetBackstageViewPageBackgroundLayoutPadding(BackstageView backstageView, BackstageViewPage backstageViewPage);

        /// <summary>
        /// Gets the Backstage View left panel background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the left panel.
        /// </param>
        /// <param name="backstageViewPanel">
        /// The Backstage View left panel.
        /// </param>
        /// <returns>
        /// The Backstage View left panel background.
        /// </returns>
        public abstract Glyph GetBackstageViewLeftPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel);

        /// <summary>
        /// Gets Backstage View left panel background layout padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the left panel.
        /// </param>
        /// <param name="backstageViewPanel">
        /// The Backstage View left panel.
        /// </param>
        /// <returns>
        /// The Backstage View left panel background layout padding.
        /// </returns>
        public abstract Padding GetBackstageViewLeftPanelBackgroundLayoutPadding(
            BackstageView backstageView, BackstageViewPanel backstageViewPanel);

        /// <summary>
        /// Gets the Backstage View right panel background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the right panel.
        /// </param>
        /// <param name="backstageViewPanel">
        /// The Backstage View right panel.
        /// </param>
        /// <returns>
        /// The Backstage View right panel background.
        /// </returns>
        public abstract Glyph GetBackstageViewRightPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel);

        /// <summary>
        /// Gets Backstage View right panel background layout padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the right panel.
        /// </param>
        /// <param name="backstageViewPanel">
        /// The Backstage View right panel.
        /// </param>
        /// <returns>
        /// The Backstage View right panel background layout padding.
        /// </returns>
        public abstract Padding GetBackstageViewRightPanelBackgroundLayoutPadding(
            BackstageView backstageView, BackstageViewPanel backstageViewPanel);

        /// <summary>
        /// Gets the Backstage View navigation bar background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the navigation bar.
        /// </param>
        /// <param name="backstageViewNavigationBar">
        /// The Backstage View navigation bar.
        /// </param>
        /// <returns>
        /// The Backstage View navigation bar background.
        /// </returns>
        public abstract Glyph GetBackstageViewNavigationBarBackground(BackstageView backstageView, Control backstageViewNavigationBar);

        /// <summary>
        /// Gets the Backstage View button background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button.
        /// </param>
        /// <returns>
        /// The Backstage View button background glyph.
        /// </returns>
        public abstract Glyph GetBackstageViewButtonBackgroundGlyph(BackstageView backstageView, BackstageViewButton backstageViewButton);

        /// <summary>
        /// Gets the Backstage View button background glyph layout padding.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button.
        /// </param>
        /// <returns>
        /// The Backstage View button background glyph layout padding.
        /// </returns>
        public abstract Padding GetBackstageViewButtonBackgroundGlyphLayoutPadding(BackstageView backstageView, BackstageViewButton backstageViewButton);

        /// <summary>
        /// Gets the Backstage View tab background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View tab.
        /// </param>
        /// <param name="backstageViewTab">
        /// The Backstage View tab.
        /// </param>
        /// <returns>
        /// The Backstage View tab background glyph.
        /// </returns>
        public abstract Glyph GetBackstageViewTabBackgroundGlyph(BackstageView backstageView, Control backstageViewTab);

        /// <summary>
        /// Gets the Backstage View button text color.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button.
        /// </param>
        /// <returns>
        /// The Backstage View button text color.
        /// </returns>
        public abstract Color GetBackstageViewButtonTextColor(BackstageView backstageView, BackstageViewButton backstageViewButton);

        /// <summary>
        /// Gets the Backstage View tab text color.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View tab.
        /// </param>
        /// <param name="backstageViewTab">
        /// The Backstage View tab.
        /// </param>
        /// <returns>
        /// The Backstage View tab text color.
        /// </returns>
        public abstract Color GetBackstageViewTabTextColor(BackstageView backstageView, Control backstageViewTab);

        /// <summary>
        /// Gets the Backstage View separator background glyph.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View separator.
        /// </param>
        /// <param name="backstageViewSeparator">
        /// The Backstage View separator.
        /// </param>
        /// <returns>
        /// The Backstage View separator background glyph.
        /// </returns>
        public abstract Glyph GetBackstageViewSeparatorBackgroundGlyph(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator);

        /// <summary>
        /// Gets the panel paint manager.
        /// </summary>
        public abstract IPanelPaintManager PanelPaintManager { get; }

        /// <summary>
        /// Gets the slider paint manager.
        /// </summary>
        public abstract ISliderPaintManager SliderPaintManager { get; }

        /// <summary>
        /// Gets the text box paint manager.
        /// </summary>
        public abstract ITextBoxPaintManager TextBoxPaintManager { get; }

        /// <summary>
        /// Gets the masked text box paint manager.
        /// </summary>
        public abstract IMaskedTextBoxPaintManager MaskedTextBoxPaintManager { get; }
        
        /// <summary>
        /// Gets the combo box pain manager.
        /// </summary>
        public abstract IComboBoxPaintManager ComboBoxPaintManager { get; }
        
        /// <summary>
        /// Gets the numeric up-down paint manager.
        /// </summary>
        public abstract INumericUpDownPaintManager NumericUpDownPaintManager { get; }

        /// <summary>
        /// Gets the date-time picker paint manager.
        /// </summary>
        public abstract IDateTimePickerPaintManager DateTimePickerPaintManager { get; }

        /// <summary>
        /// Gets the button paint manager.
        /// </summary>
        public abstract IButtonPaintManager ButtonPaintManager { get; }

        /// <summary>
        /// Gets the drop-down paint manager.
        /// </summary>
        public abstract IDropDownPaintManager DropDownPaintManager { get; }

        /// <summary>
        /// Gets the toggle button paint manager.
        /// </summary>
        public abstract IToggleButtonPaintManager ToggleButtonPaintManager { get; }

        /// <summary>
        /// Gets the split button paint manager.
        /// </summary>
        public abstract ISplitButtonPaintManager SplitButtonPaintManager { get; }

        /// <summary>
        /// Gets the check box paint manager.
        /// </summary>
        public abstract ICheckBoxPaintManager CheckBoxPaintManager { get; }

        /// <summary>
        /// Gets the radio button paint manager.
        /// </summary>
        public abstract IRadioButtonPaintManager RadioButtonPaintManager { get; }

        /// <summary>
        /// Gets the separator paint manager.
        /// </summary>
        public abstract ISeparatorPaintManager SeparatorPaintManager { get; }

        /// <summary>
        /// Gets the label paint manager.
        /// </summary>
        public abstract ILabelPaintManager LabelPaintManager { get; }

        /// <summary>
        /// Paints the Backstage View background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackground(BackstageView backstageView, PaintEventArgs e)
        {
            // The glyph is fetched again on every paint, not kept in a field, so an override may
            // return a different glyph on each call, for example one chosen from the view's
            // current state.
            var backgroundGlyph = GetBackgroundGlyph(backstageView);
            // A null glyph is allowed and simply means nothing is drawn; the method then does
            // nothing rather than failing, and the same rule holds for every Paint method below.
            if (backgroundGlyph != null)
            {
                // Render gets the view's full client rectangle, not e.ClipRectangle, so the glyph
                // is always laid out against the whole client area even when only part of it was
                // invalidated.
                backgroundGlyph.Render(backstageView, e.Graphics, backstageView.ClientRectangle);
            }
        }

        /// <summary>
        /// Paints the Backstage View page background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View page.
        /// </param>
        /// <param name="backstageViewPage">
        /// The Backstage View page to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewPageBackground(BackstageView backstageView, BackstageViewPage backstageViewPage, PaintEventArgs e)
        {
            // The containing view is passed along with the page so an override can choose the page
            // glyph from the state of the view as well as that of the page.
            var backgroundGlyph = GetBackstageViewPageBackground(backstageView, backstageViewPage);
            // Null means this theme draws no page background.
            if (backgroundGlyph != null)
            {
                // The page, not the view, is handed to Render, and the page's client rectangle
                // starts at the origin, so e must come from the page's own Paint event; with the
                // view's Graphics the glyph would land at the view's top-left corner.
                backgroundGlyph.Render(backstageViewPage, e.Graphics, backstageViewPage.ClientRectangle);
            }
        }

        /// <summary>
        /// Paints the Backstage View left panel background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the left panel.
        /// </param>
        /// <param name="backstageViewPanel">
        /// The Backstage View left panel to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewLeftPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel, PaintEventArgs e)
        {
            // Left and right panels share the BackstageViewPanel type, so the side is decided only
            // by which of the two Paint methods the caller invokes, never by anything read from
            // the panel.
            var backgroundGlyph = GetBackstageViewLeftPanelBackground(backstageView, backstageViewPanel);
            // Null means no left panel background is drawn.
            if (backgroundGlyph != null)
            {
                // Drawn in the panel's own coordinates, so e must belong to this panel's Paint
                // event.
                backgroundGlyph.Render(backstageViewPanel, e.Graphics, backstageViewPanel.ClientRectangle);
            }
        }

        /// <summary>
        /// Paints the Backstage View right panel background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the right panel.
        /// </param>
        /// <param name="backstageViewPanel">
        /// The Backstage View right panel to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewRightPanelBackground(BackstageView backstageView, BackstageViewPanel backstageViewPanel, PaintEventArgs e)
        {
            // Same steps as the left panel but with the right panel getter; any change to one path
            // should be made to the other too.
            var backgroundGlyph = GetBackstageViewRightPanelBackground(backstageView, backstageViewPanel);
            // Null means no right panel background is drawn.
            if (backgroundGlyph != null)
            {
                // As on the left, e must come from this panel's own Paint event, because the
                // rectangle is in panel coordinates.
                backgroundGlyph.Render(backstageViewPanel, e.Graphics, backstageViewPanel.ClientRectangle);
            }
        }

        /// <summary>
        /// Paints the Backstage View navigation bar background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the navigation bar.
        /// </param>
        /// <param name="backstageViewNavigationBar">
        /// The Backstage View navigation bar to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewNavigationBarBackground(BackstageView backstageView, Control backstageViewNavigationBar, PaintEventArgs e)
        {
            // The navigation bar is typed as a plain Control, so nothing here checks what kind of
            // control it is; the glyph is drawn on whatever control is passed.
            var backgroundGlyph = GetBackstageViewNavigationBarBackground(backstageView, backstageViewNavigationBar);
            // Null means no navigation bar background is drawn.
            if (backgroundGlyph != null)
            {
                // The bar's client rectangle is used, so e must belong to the bar, not to the view
                // that contains it.
                backgroundGlyph.Render(backstageViewNavigationBar, e.Graphics, backstageViewNavigationBar.ClientRectangle);
            }
        }

        /// <summary>
        /// Paints the Backstage View button background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewButtonBackground(BackstageView backstageView, BackstageViewButton backstageViewButton, PaintEventArgs e)
        {
            // Only the background is painted here; text color, padding and margin come from their
            // own abstract getters and are not applied by this method.
            var backgroundGlyph = GetBackstageViewButtonBackgroundGlyph(backstageView, backstageViewButton);
            // Null leaves the button without a painted background.
            if (backgroundGlyph != null)
            {
                // Rendered in button coordinates, so e must come from the button's own Paint
                // event.
                backgroundGlyph.Render(backstageViewButton, e.Graphics, backstageViewButton.ClientRectangle);
            }
        }

        /// <summary>
        /// Paints the Backstage View tab background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View tab.
        /// </param>
        /// <param name="backstageViewTab">
        /// The Backstage View tab to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewTabBackground(BackstageView backstageView, Control backstageViewTab, PaintEventArgs e)
        {
            // The tab is typed as Control like in the other tab getters, so no tab-specific
            // members are read and any control can be passed.
            var backgroundGlyph = GetBackstageViewTabBackgroundGlyph(backstageView, backstageViewTab);
            // Null leaves the tab without a painted background.
            if (backgroundGlyph != null)
            {
                // The tab's client rectangle starts at the origin, so e must come from the tab's
                // own Paint event.
                backgroundGlyph.Render(backstageViewTab, e.Graphics, backstageViewTab.ClientRectangle);
            }
        }

        /// <summary>
        /// Returns the distance between an image and text in the Backstage View button.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View button.
        /// </param>
        /// <param name="backstageViewButton">
        /// The Backstage View button to get space between image and text.
        /// </param>
        /// <returns>
        /// The distance between an image and text in the <paramref name="backstageViewButton"/>.
        /// </returns>
        public virtual int GetBackstageViewButtonImageToTextSpace(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            // The base returns -1 instead of a pixel distance, which sets it apart from a real
            // zero-pixel gap; a theme that needs an actual spacing must override this.
            return -1;
        }

        /// <summary>
        /// Returns the size, in pixels, that a Backstage View tab of a page should overlap the previous tabs.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View tab.
        /// </param>
        /// <param name="backstageViewTab">
        /// The Backstage View tab to get size for.
        /// </param>
        /// <returns>
        /// The size, in pixels, that a Backstage View tab of a page should overlap the previous tabs.
        /// </returns>
        public virtual int GetBackstageViewPageTabOverlappingSize(BackstageView backstageView, Control backstageViewTab)
        {
            // Zero means tabs sit next to each other with no overlap; an override returning, say,
            // 3 asks for each page tab to cover 3 pixels of the tabs before it.
            return 0;
        }

        /// <summary>
        /// Paints the Backstage View separator background.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View separator.
        /// </param>
        /// <param name="backstageViewSeparator">
        /// The Backstage View separator to paint background for.
        /// </param>
        /// <param name="e">
        /// Specifies the event data.
        /// </param>
        public virtual void PaintBackstageViewSeparatorBackground(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator, PaintEventArgs e)
        {
            // The separator glyph is taken from the abstract getter like every other background,
            // so its look lives entirely in the derived theme.
            var backgroundGlyph = GetBackstageViewSeparatorBackgroundGlyph(backstageView, backstageViewSeparator);
            // Null means the separator occupies its space but draws nothing.
            if (backgroundGlyph != null)
            {
                // e must come from the separator's own Paint event, because Render is given the
                // separator's client rectangle.
                backgroundGlyph.Render(backstageViewSeparator, e.Graphics, backstageViewSeparator.ClientRectangle);
            }
        }

        /// <summary>
        /// Returns the Backstage View separator size.
        /// </summary>
        /// <param name="backstageView">
        /// The Backstage View that contains the Backstage View separator.
        /// </param>
        /// <param name="backstageViewSeparator">
        /// The Backstage View separator to get size for.
        /// </param>
        /// <returns>
        /// The Backstage View separator size.
        /// </returns>
        public virtual Size GetBackstageViewSeparatorSize(BackstageView backstageView, BackstageViewSeparator backstageViewSeparator)
        {
            // Only the height is fixed here, at 2 pixels; the width is 0, so this method gives a
            // separator no width of its own.
            return new Size(0, 2);
        }

        /// <summary>
        /// Returns padding for the <paramref name="backstageView"/>'s drawing area.
        /// </summary>
        /// <param name="backstageView">The Backstage View to get padding for.</param>
        /// <returns>The padding for the <paramref name="backstageView"/>'s drawing area.</returns>
        public virtual Padding GetPadding(BackstageView backstageView)
        {
            // Padding.Empty is zero on all four sides, so by default the drawing area is the whole
            // view with no inset.
            return Padding.Empty;
        }
    }
}
