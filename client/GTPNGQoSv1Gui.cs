/*
 * Turns a QoS object's ref-parameter property availability check into a plain boolean return
 * value.
 */
using Ixlevik.RpFramework.Client;
using Ixlevik.RpFramework.Metaschema;

namespace Ixlevik.Valdelin.StackManager.stubs
{
public static class GTPNGQoSv1Gui
{
    public static bool IsQoSv1PropertyAvailable(GTPNGQoSv1 qosObject, string property)
    {
        // Starts true, so the property counts as available unless the call below sets it false.
        bool isAvailable = true;
        qosObject.IsPropertyAvailable(property, ref isAvailable);
        return isAvailable;
    }
}
}
