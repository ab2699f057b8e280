/*
 * Holds one traffic-class to type-of-service pair, writes it as a single 'entry' tag and, on any
 * property change, flags its SessionSpecificData parent as dirty.
 */
using System;
using Ixlevik.RpFramework.Server.Core;
using Ixlevik.Valdelin.ChassisManager;

namespace Ixlevik.Valdelin.StackManager
{
    public class GTPNGTc2TosEntry : GTPNGTc2TosEntrySkeleton
    {
        public GTPNGTc2TosEntry()
        { 
        }
        public GTPNGTc2TosEntry(Int64 i_tc, String i_tos)
        {
            this.tc = i_tc;
            this.tos = i_tos;
        }

        public void GetImDirective(IMDirective directive)
        {
            // Joins both values with a pipe; for example, tc 3 and tos "26" give "3|26".
            directive.addTagLn("entry", this.tc + "|" + this.tos);
        }

        protected override void OnPropertyChanged(string i_propertyName)
        {
            base.OnPropertyChanged(i_propertyName);
            var sessDataSpec = this.GetParent() as SessionSpecificData;
            if (sessDataSpec != null)
            {
                sessDataSpec.Dirty = true;
            }
        }
    }
}
