// Stands in for FarPoint.Win.Spread.StyleInfo, NamedStyle and NamedStyleCollection (the FarPoint Spread grid's
// styles): appearance settings of a cell, row, column, header or sheet; what a style leaves unset comes from
// the next style out (cell -> row -> column -> sheet -> its named parent).
using System.Collections.Generic;
using System.Drawing;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Win.Spread
{
    public class StyleInfo
    {
        private Color? back, fore, lockBack, lockFore, note;
        private Font font;
        private CellHorizontalAlignment? hAlign;
        private CellVerticalAlignment? vAlign;
        private bool? locked;
        private ICellType cellType;
        private ICellRenderer renderer;
        private IBorder border;
        private VisualStyles? visualStyles;

        internal event System.EventHandler Changed;

        public StyleInfo() { }

        public StyleInfo(StyleInfo other)
        {
            if (other != null)
                Fill(other, true);
        }

        public Color BackColor { get => back ?? Color.Empty; set { back = value.IsEmpty ? null : value; OnChanged(); } }
        public Color ForeColor { get => fore ?? Color.Empty; set { fore = value.IsEmpty ? null : value; OnChanged(); } }
        public Color LockBackColor { get => lockBack ?? Color.Empty; set { lockBack = value.IsEmpty ? null : value; OnChanged(); } }
        public Color LockForeColor { get => lockFore ?? Color.Empty; set { lockFore = value.IsEmpty ? null : value; OnChanged(); } }
        public Color NoteIndicatorColor { get => note ?? Color.Empty; set { note = value.IsEmpty ? null : value; OnChanged(); } }
        public Font Font { get => font; set { font = value; OnChanged(); } }
        public CellHorizontalAlignment HorizontalAlignment { get => hAlign ?? CellHorizontalAlignment.General; set { hAlign = value; OnChanged(); } }
        public CellVerticalAlignment VerticalAlignment { get => vAlign ?? CellVerticalAlignment.General; set { vAlign = value; OnChanged(); } }
        public bool Locked { get => locked ?? false; set { locked = value; OnChanged(); } }
        public ICellType CellType { get => cellType; set { cellType = value; OnChanged(); } }
        public ICellRenderer Renderer { get => renderer; set { renderer = value; OnChanged(); } }
        public IBorder Border { get => border; set { border = value; OnChanged(); } }
        public VisualStyles VisualStyles { get => visualStyles ?? VisualStyles.Auto; set { visualStyles = value; OnChanged(); } }

        /// <summary>Name of the named style that gives what this one leaves unset.</summary>
        public string Parent { get; set; }

        public void ResetFont() { font = null; OnChanged(); }

        internal bool HasLocked => locked.HasValue;
        internal bool IsEmpty => back == null && fore == null && font == null && hAlign == null && vAlign == null && locked == null
                                 && cellType == null && renderer == null && border == null && lockBack == null && lockFore == null;

        private void OnChanged() => Changed?.Invoke(this, System.EventArgs.Empty);

        /// <summary>Takes from <paramref name="s"/> every setting this style leaves unset (all of them if overwrite).</summary>
        internal void Fill(StyleInfo s, bool overwrite = false)
        {
            if (s == null) return;
            if (overwrite || back == null) back = s.back ?? back;
            if (overwrite || fore == null) fore = s.fore ?? fore;
            if (overwrite || lockBack == null) lockBack = s.lockBack ?? lockBack;
            if (overwrite || lockFore == null) lockFore = s.lockFore ?? lockFore;
            if (overwrite || note == null) note = s.note ?? note;
            if (overwrite || font == null) font = s.font ?? font;
            if (overwrite || hAlign == null) hAlign = s.hAlign ?? hAlign;
            if (overwrite || vAlign == null) vAlign = s.vAlign ?? vAlign;
            if (overwrite || locked == null) locked = s.locked ?? locked;
            if (overwrite || cellType == null) cellType = s.cellType ?? cellType;
            if (overwrite || renderer == null) renderer = s.renderer ?? renderer;
            if (overwrite || border == null) border = s.border ?? border;
            if (overwrite || visualStyles == null) visualStyles = s.visualStyles ?? visualStyles;
            if (overwrite || Parent == null) Parent = s.Parent ?? Parent;
        }
    }

    /// <summary>A style known by name, that other styles name as their Parent.</summary>
    public class NamedStyle : StyleInfo
    {
        public string Name { get; set; }

        public NamedStyle(string name) { Name = name; }

        public NamedStyle(string name, string parent) { Name = name; Parent = parent; }

        public NamedStyle(string name, string parent, StyleInfo style) : base(style) { Name = name; Parent = parent; }
    }

    public class NamedStyleCollection : List<NamedStyle>
    {
        public NamedStyle this[string name] => Find(s => s.Name == name);

        /// <summary>Adds the styles, a style of the same name replacing the one before.</summary>
        public new void AddRange(IEnumerable<NamedStyle> styles)
        {
            foreach (NamedStyle s in styles)
                Add(s);
        }

        public new void Add(NamedStyle style)
        {
            RemoveAll(s => s.Name == style.Name);
            base.Add(style);
        }
    }
}
