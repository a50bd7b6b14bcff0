namespace CrtImplementationDetails;

/// <summary>
/// Native enum of the module's start-up and shut-down stage that the fixed-address statics of
/// Module1 record; its values are set by native code.
/// </summary>
internal enum Progress
{
}
