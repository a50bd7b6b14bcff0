// Stand-in for the host's UserInterfaceEditorType enumeration: not the real host. Members are the ones the parts name.
namespace Autodesk.Aec
{
    public enum UserInterfaceEditorType
    {
        Angle,
        AngleE,
        AngleEdit,
        Boolean,
        CheckBox,
        CheckEdit,
        ColorPicker,
        ComboBox,
        Distance,
        EnumPicker,
        Enumeration,
        Integer,
        Label,
        LengthE,
        Linear,
        MaterialDrilldown,
        MultiLineEdit,
        ObjectIdArrayProgressive,
        PointE,
        ReadOnlyEdit,
        Text,
        Textbox,
        TrueFalse,
        UIEDITOR_DECORATED_SPIN_BOX,
        UIET_LengthArea,
        UIET_Unitless,
        UnitDouble,
        Unknown,
        VisualStyleProperty,
    }
}
