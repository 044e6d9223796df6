/*
 * Supplies the per-control paint managers for this theme through the ICommonPaintManagerFactory
 * interface. Each property getter creates its manager the first time it is read, stores it in the
 * matching private field, and returns that same object on every later read, so all controls that
 * ask this factory share one manager per kind. No getter depends on another, so they can be called
 * in any order. Dispose has an empty body, so the cached managers are neither released nor cleared
 * by it.
 */
using System.Diagnostics;
using Elegant.Ui.CommonFiles;

namespace Elegant.Ui.Common.Theme.Office2013RedDarkGrey
{
    /// <summary>
    /// Implements a factory for creation of common paint managers for controls.
    /// </summary>
    public class CommonPaintManagerFactory : ICommonPaintManagerFactory
    {
        #region Private fields

        /// <summary>
        /// Each field stays null until its property is first read. After that it holds the one
        /// instance the property returns. No code here ever sets a field back to null.
        /// </summary>
        private IListBoxPaintManager _listBoxPaintManager;
        private ICheckedListBoxPaintManager _checkedListBoxPaintManager;
        private IPanelPaintManager _panelPaintManager;
        private IBackstageViewPaintManager _backstageViewPaintManager;
        /// <summary>
        /// Both slider fields have the same interface type, but they hold separate objects. One is
        /// a Slider2013PaintManager and the other a StatusBarSlider2013PaintManager, so sliders on
        /// a status bar can be painted differently from other sliders.
        /// </summary>
        private ISliderPaintManager _sliderPaintManager;
        private ISliderPaintManager _statusBarSliderPaintManager;
        private IGroupBoxPaintManager _groupBoxPaintManager;
        private ICommonPaintManager _commonPaintManager;
        private IPopupMenuTextBoxPaintManager _popupMenuTextBoxPaintManager;
        private IPopupMenuComboBoxPaintManager _popupMenuComboBoxPaintManager;
        private IPopupMenuNumericUpDownPaintManager _popupMenuNumericUpDownPaintManager;
        private IPopupMenuDateTimePickerPaintManager _popupMenuDateTimePickerPaintManager;
        private IPopupMenuMaskedTextBoxPaintManager _popupMenuMaskedTextBoxPaintManager;
        private IPopupMenuSplitButtonPaintManager _popupMenuSplitButtonPaintManager;

        #endregion

        #region Dispose

        /// <summary>
        /// Releases all resources used by this <see cref="CommonPaintManagerFactory"/>.
        /// </summary>
        [DebuggerStepThrough]
        public void Dispose()
        {
            // Nothing to do.
        }

        #endregion

        #region ListBoxPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="ListBox"/> controls.
        /// </summary>
        public IListBoxPaintManager ListBoxPaintManager
        {
            get
            {
                // A null field means this manager has not been built yet. Only the first read pays
                // the construction cost, and every read after it skips straight to the return.
                if (_listBoxPaintManager == null)
                {
                    _listBoxPaintManager = new ListBoxPaintManager();
                }

                return _listBoxPaintManager;
            }
        }

        #endregion

        #region CheckedListBoxPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="CheckedListBox"/> controls.
        /// </summary>
        public ICheckedListBoxPaintManager CheckedListBoxPaintManager
        {
            get
            {
                if (_checkedListBoxPaintManager == null)
                {
                    _checkedListBoxPaintManager = new CheckedListBoxPaintManager();
                }

                return _checkedListBoxPaintManager;
            }
        }

        #endregion

        #region PanelPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="Panel"/> controls.
        /// </summary>
        public IPanelPaintManager PanelPaintManager
        {
            get
            {
                if (_panelPaintManager == null)
                {
                    // The base panel manager type is created directly here, so panels in this
                    // theme get its default painting with no theme-specific override.
                    _panelPaintManager = new PanelPaintManagerBase();
                }

                return _panelPaintManager;
            }
        }

        #endregion

        #region BackstageViewPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="BackstageView"/> controls.
        /// </summary>
        public IBackstageViewPaintManager BackstageViewPaintManager
        {
            get
            {
                if (_backstageViewPaintManager == null)
                {
                    // The backstage manager creates its own nested managers on demand, such as
                    // text box, combo box, slider, panel and label managers. These are separate
                    // from the managers cached in this factory. For example, its PanelPaintManager
                    // returns a BackstageViewPanelPaintManager, not the object held in
                    // _panelPaintManager.
                    _backstageViewPaintManager = new BackstageView2013PaintManager();
                }

                return _backstageViewPaintManager;
            }
        }

        #endregion

        #region SliderPaintManager
        
        /// <summary>
        /// Returns a paint manager for <see cref="Slider"/> controls.
        /// </summary>
        public ISliderPaintManager SliderPaintManager
        {
            get
            {
                if (_sliderPaintManager == null)
                {
                    _sliderPaintManager = new Slider2013PaintManager();
                }

                return _sliderPaintManager;
            }
        }

        #endregion

        #region StatusBarSliderPaintManager
        
        /// <summary>
        /// Returns a paint manager for <see cref="Slider"/> controls displayed in a <see cref="StatusBar"/>.
        /// </summary>
        public ISliderPaintManager StatusBarSliderPaintManager
        {
            get
            {
                if (_statusBarSliderPaintManager == null)
                {
                    // This is the status-bar variant of the slider manager. It is cached apart
                    // from _sliderPaintManager, so reading one property never creates or returns
                    // the other's instance.
                    _statusBarSliderPaintManager = new StatusBarSlider2013PaintManager();
                }

                return _statusBarSliderPaintManager;
            }
        }

        #endregion

        #region GroupBoxPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="GroupBox"/> controls.
        /// </summary>
        public IGroupBoxPaintManager GroupBoxPaintManager
        {
            get
            {
                if (_groupBoxPaintManager == null)
                {
                    _groupBoxPaintManager = new GroupBox2013PaintManager();
                }

                return _groupBoxPaintManager;
            }
        }

        #endregion

        #region CommonPaintManager

        /// <summary>
        /// Returns a paint manager for common items that works for most controls.
        /// </summary>
        public ICommonPaintManager CommonPaintManager
        {
            get
            {
                if (_commonPaintManager == null)
                {
                    // This is the general manager for items shared across many controls. Like the
                    // others, it is built once per factory.
                    _commonPaintManager = new CommonPaintManager();
                }

                return _commonPaintManager;
            }
        }

        #endregion

        #region PopupMenuTextBoxPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="PopupMenuTextBox"/>es.
        /// </summary>
        public IPopupMenuTextBoxPaintManager PopupMenuTextBoxPaintManager
        {
            get
            {
                if (_popupMenuTextBoxPaintManager == null)
                {
                    // This manager keeps a dictionary of border glyphs keyed by colour. Because
                    // the factory hands out a single instance, every popup-menu text box painted
                    // through it shares that dictionary. Its border colour is one of just two
                    // values, focused or read-only-focused versus all other states, so the
                    // dictionary never grows past two entries.
                    _popupMenuTextBoxPaintManager = new PopupMenuTextBoxPaintManager();
                }

                return _popupMenuTextBoxPaintManager;
            }
        }

        #endregion

        #region PopupMenuComboBoxPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="PopupMenuComboBox"/>es.
        /// </summary>
        public IPopupMenuComboBoxPaintManager PopupMenuComboBoxPaintManager
        {
            get
            {
                if (_popupMenuComboBoxPaintManager == null)
                {
                    _popupMenuComboBoxPaintManager = new PopupMenuComboBoxPaintManager();
                }

                return _popupMenuComboBoxPaintManager;
            }
        }

        #endregion

        #region PopupMenuNumericUpDownPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="PopupMenuNumericUpDown"/>s.
        /// </summary>
        public IPopupMenuNumericUpDownPaintManager PopupMenuNumericUpDownPaintManager
        {
            get
            {
                if (_popupMenuNumericUpDownPaintManager == null)
                {
                    // The numeric up-down manager also caches border glyphs by colour, and that
                    // cache is shared through this single instance. The four focused and hovered
                    // states map to one colour and every other state to a second, so at most two
                    // glyphs are ever created.
                    _popupMenuNumericUpDownPaintManager = new PopupMenuNumericUpDownPaintManager();
                }

                return _popupMenuNumericUpDownPaintManager;
            }
        }

        #endregion

        #region PopupMenuDateTimePickerPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="PopupMenuDateTimePicker"/>s.
        /// </summary>
        public IPopupMenuDateTimePickerPaintManager PopupMenuDateTimePickerPaintManager
        {
            get
            {
                if (_popupMenuDateTimePickerPaintManager == null)
                {
                    _popupMenuDateTimePickerPaintManager = new PopupMenuDateTimePickerPaintManager();
                }

                return _popupMenuDateTimePickerPaintManager;
            }
        }

        #endregion

        #region PopupMenuMaskedTextBoxPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="PopupMenuMaskedTextBox"/>es.
        /// </summary>
        public IPopupMenuMaskedTextBoxPaintManager PopupMenuMaskedTextBoxPaintManager
        {
            get
            {
                if (_popupMenuMaskedTextBoxPaintManager == null)
                {
                    _popupMenuMaskedTextBoxPaintManager = new PopupMenuMaskedTextBoxPaintManager();
                }

                return _popupMenuMaskedTextBoxPaintManager;
            }
        }

        #endregion

        #region PopupMenuSplitButtonPaintManager

        /// <summary>
        /// Returns a paint manager for <see cref="PopupMenuSplitButton"/>es.
        /// </summary>
        public IPopupMenuSplitButtonPaintManager PopupMenuSplitButtonPaintManager
        {
            get
            {
                if (_popupMenuSplitButtonPaintManager == null)
                {
                    // The split button manager overrides only the text colour, which depends on
                    // control.Enabled, and the glyph layout padding. Everything else comes from
                    // its base class.
                    _popupMenuSplitButtonPaintManager = new PopupMenuSplitButtonPaintManager();
                }

                return _popupMenuSplitButtonPaintManager;
            }
        }

        #endregion
    }
}
