/*
 * A Windows Forms label whose displayed text, position, size and background color are set at run
 * time through paired properties: each "…Name" property only stores a string, and the matching
 * "…Value" setter applies its value to the control. TextValue is mapped through a lookup table
 * parsed from ReplaceExpress, so ReplaceExpress must be assigned first. Every effect happens only
 * at assignment time and is skipped in DesignMode, so the designer keeps whatever layout and text
 * were set there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing;

namespace Zenrolor.Controls.Default
{
    [System.Drawing.ToolboxBitmap(typeof(Label))]
    public class ReplaceLabel : Label
    {
        #region Property
        /// <summary>
        /// Stored flag; nothing in this class reads it.
        /// </summary>
        private bool _bHaveAction = false;
        public bool bHaveAction
        {
            get { return _bHaveAction; }
            set { _bHaveAction = value; }
        }

        private string _replaceExpress = string.Empty;
        /// <summary>
        /// Built from _replaceExpress by its setter and read by the TextValue setter.
        /// </summary>
        private Dictionary<string, string> _replaceTexts = new Dictionary<string, string>();

        public string ReplaceExpress
        {
            get { return _replaceExpress; }
            set
            {
                // Splits on '|' into entries and each entry on ':'. Entries without exactly one
                // colon are dropped, and the first occurrence of a duplicate key wins. Keys and
                // texts are not trimmed. Example: "0:Off|1:On|1:X|bad" gives {0→Off, 1→On}.
                _replaceExpress = value;
                // A blank or null expression leaves the previous table in place, but TextValue
                // then bypasses it because it checks _replaceExpress, not the table.
                if (!string.IsNullOrWhiteSpace(_replaceExpress))
                {
                    string[] items = _replaceExpress.Split('|');
                    // Cleared only when a non-blank expression is parsed, so each parse replaces
                    // the whole table.
                    _replaceTexts.Clear();
                    foreach (string item in items)
                    {
                        string[] pair = item.Split(':');
                        if (pair.Length == 2 && !_replaceTexts.ContainsKey(pair[0]))
                        {
                            _replaceTexts.Add(pair[0], pair[1]);
                        }
                    }
                }
            }
        }

        private string _textName = null;
        public string TextName
        {
            get { return _textName; }
            set { _textName = value; }
        }

        private string _textValue = string.Empty;
        public string TextValue
        {
            get { return _textValue; }
            // Text is computed once, here, so changing ReplaceExpress later does not refresh it
            // until TextValue is assigned again.
            set
            {
                _textValue = value;
                if (!DesignMode)
                {
                    if (string.IsNullOrWhiteSpace(_replaceExpress))
                    {
                        Text = _textValue;
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(_textValue))
                        {
                            Text = string.Empty;
                        }
                        else
                        {

                            // Lookup uses the dictionary's default ordinal, case-sensitive
                            // comparison. With the table {0→Off, 1→On}, "1" shows "On" and an
                            // unknown value such as "2" shows an empty label.
                            Text = _replaceTexts.ContainsKey(_textValue) ? _replaceTexts[_textValue] : string.Empty;
                        }
                    }
                }
            }
        }

        private string _xName =null;
        public string XName
        {
            get
            {
                return _xName;
            }
            set
            {
                this._xName = value;
            }
        }

        private int? _xValue = null;
        public int? XValue
        {
            get { return _xValue; }
            set
            {
                // The value is stored even in DesignMode; only the move is skipped there.
                _xValue = value;
                if (!DesignMode)
                {
                    // A null value leaves Left where it was rather than resetting it.
                    if (_xValue.HasValue)
                    {
                        Left = _xValue.Value;
                    }
                }
            }
        }

        private string _yName = null;
        public string YName
        {
            get
            {
                return _yName;
            }
            set
            {
                this._yName = value;
            }
        }

        private int? _yValue = null;
        public int? YValue
        {
            get { return _yValue; }
            set
            {
                _yValue = value;
                if (!DesignMode)
                {
                    if (_yValue.HasValue)
                    {
                        Top = _yValue.Value;
                    }
                }
            }
        }

        private string _widthName = null;
        public string WidthName
        {
            get
            {
                return _widthName;
            }
            set
            {
                this._widthName = value;
            }
        }

        private int? _widthValue = null;
        public int? WidthValue
        {
            get { return _widthValue; }
            set
            {
                _widthValue = value;
                if (!DesignMode)
                {
                    if (_widthValue.HasValue)
                    {
                        Width = _widthValue.Value;
                    }
                }
            }
        }

        private string _heightName = null;
        public string HeightName
        {
            get
            {
                return _heightName;
            }
            set
            {
                this._heightName = value;
            }
        }

        private int? _heightValue = null;
        public int? HeightValue
        {
            get { return _heightValue; }
            set
            {
                _heightValue = value;
                if (!DesignMode)
                {
                    if (_heightValue.HasValue && !DesignMode)
                    {
                        Height = _heightValue.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Applied as BackColor when FillColorValue is positive. Changing this color does not
        /// repaint by itself; FillColorValue must be set again.
        /// </summary>
        private Color _newFillColor = Color.Red;
        [Description("背景色（2）")]
        [Category("Appearance")]
        public Color NewFillColor
        {
            get { return _newFillColor; }
            set { _newFillColor = value; }
        }

        /// <summary>
        /// Applied as BackColor when FillColorValue is zero or negative.
        /// </summary>
        private Color _oldFillColor = Color.DarkGray;
        [Description("背景色（1）")]
        [Category("Appearance")]
        public Color OldFillColor
        {
            get { return _oldFillColor; }
            set { _oldFillColor = value; }
        }
        

        private string _fillColorName = null;
        public string FillColorName
        {
            get
            {
                return _fillColorName;
            }
            set
            {
                _fillColorName = value;
            }
        }

        private int? _fillColorValue=null;
        public int? FillColorValue
        {
            get { return _fillColorValue; }
            set
            {
                // Example with the default colors: 3 gives Red, 0 or -5 gives DarkGray, and null
                // leaves BackColor unchanged.
                _fillColorValue = value;
                if (!DesignMode)
                {
                    if (_fillColorValue.HasValue)
                    {
                        if (_fillColorValue.Value > 0)
                        {
                            this.BackColor = this.NewFillColor;
                        }
                        else
                        {
                            this.BackColor = this.OldFillColor;
                        }
                    }
                }
            }
        }
        #endregion

        #region 
        public ReplaceLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets the container dispose this label along with its
        /// other components. A null container throws before InitializeComponent runs.
        /// </summary>
        public ReplaceLabel(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }
        /// <summary>
        /// Only delegates to the base label; there is no custom drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose(true).
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases components only on explicit disposal, not from a finalizer, and only if
            // InitializeComponent has already created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
