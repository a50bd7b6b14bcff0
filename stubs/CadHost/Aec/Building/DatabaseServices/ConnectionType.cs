// Stand-in for the building-systems layer's connection types of part ends: not the real host.
namespace Autodesk.Aec.Building.DatabaseServices
{
    public enum ConnectionType
    {
        kUnknown = 0,
        kWildCard = 1,
        Connector1, Connector2, Connector3, Connector4, Connector5, Connector6,
        Connector7, Connector8, Connector9, Connector10, Connector11,
        Elbow15, Elbow30, Elbow45, Elbow90, Cross,
        Transition, Transition_Concentric, Transition_Eccentric,
        TapPerpendicular, TapPerpendicularLateral, TapPerpendicularSaddle,
    }
}
