// Stand-in for the third-party "Dbi" WinForms control suite, which can't be had.
// The enumerations the program names. Most of them only choose looks that the stand-in
// draws plainly; every named member has its own value.
using System;

namespace Dbi
{
    /// <summary>Border style. Left, Top and Right are single bits so that they combine.</summary>
    [Flags]
    public enum enumBorderType
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Default = 8,
        Single,
        Flat,
        Raise,
        Raised,
        RaisedThin,
        Lowered,
        LoweredThin,
        Inset,
        InsetOffset,
        Extend,
        ExtendOffset,
        Complex,
        Complexe,
        LinedFlat,
        LinedRaisedBlend,
        Regular,
        RoundedEdge,
        StandardPlus,
        UnderLine,
        btNone,
        bt2D,
        bt3D,
        bt3DLowered,
        bt3DOutline,
        bt3DRaised,
        bt3DWindow,
        btTopLine
    }

    /// <summary>Background fill. The stand-in draws a vertical gradient or a plain colour.</summary>
    public enum enumFillType
    {
        Solid = 0,
        Flat,
        Fill,
        UpperMidLower,
        Gradient,
        GradientVertical,
        GradientDiagonal,
        SolidTop_GradientTo_Bottom,
        BottomMid,
        Glass,
        GlassVertical,
        FillDown,
        FillUp,
        Horizontal,
        Horizontal2,
        Horizontal3,
        HorizontalBump,
        HorizontalEndLight,
        HorizontalEndMed,
        Vertical,
        Vertical2,
        Vertical3,
        VerticalBump,
        VerticalWave,
        VerticalWave2,
        Mirrored,
        Diagonal,
        DiagonalReverse,
        Diamond,
        Ellipse,
        Circle,
        Pyramid,
        ftNone,
        ftTopDown,
        ftBottomUp,
        ftRightLeft,
        ftLeftRight,
        ftTopLeftDiag,
        ftBottomLeftDiag,
        ftTopRightDiag,
        ftBottomRightDiag,
        ftInCenter,
        ftOutCenter,
        ftVertCenter,
        ftLargeHoriz
    }

    /// <summary>Check-box look of a column. Which columns hold check boxes is set by the column's DataType.</summary>
    public enum enumCheckBox
    {
        None = 0,
        CheckBox,
        Check,
        TextReversedCheckColumn
    }

    public enum enumSelectedStyle
    {
        FullRow = 0
    }

    /// <summary>Horizontal alignment of a list column's cells; the default (0) is left.</summary>
    public enum enumAlignment
    {
        Center = 1
    }
}

namespace Dbi.WinControl
{
    /// <summary>Column content: Checkbox and Bool make the column's cells check boxes; the default (0) is text.</summary>
    public enum enumDataType
    {
        Checkbox = 1,
        Bool
    }

    public enum enumStyle
    {
        Down = 0,
        Frame,
        MicrosoftOutlook,
        MouseChange,
        Office2003
    }

    public enum enumLineType
    {
        Solid = 0
    }

    public enum enumListType
    {
        List = 0
    }

    public enum enumPrintListFormat
    {
        Columns = 0,
        ExplorerList
    }

    /// <summary>Preview shows the pages on screen first; Simple prints at once.</summary>
    public enum enumPrintReportType
    {
        Preview = 0,
        Simple
    }
}

namespace Dbi.WinControl.Tabs
{
    public enum enumPageBorder
    {
        None = 0
    }

    public enum enumPageColorType
    {
        Color = 1
    }

    public enum enumTabBorder
    {
        Complex = 2
    }

    public enum enumTabStyle
    {
        Rectangular = 1
    }
}

namespace Dbi.WinControl.ExplorerBar
{
    public enum enumArrowStyle
    {
        None = 0,
        Standard,
        asStandard,
        ListImage
    }

    public enum enumArrowType
    {
        Solid = 0,
        Bold,
        Always,
        atArrow
    }

    /// <summary>TabControl and ctOutlook make the bar an accordion: opening one list closes the others.</summary>
    public enum enumControlType
    {
        Default = 0,
        Normal,
        TabControl,
        ctOutlook
    }
}

namespace Dbi.WinControl.Button
{
    public enum enumFlatStyle
    {
        Flat = 0
    }
}
