/*
 * Holds one Visual Basic ApplicationBase, created with the class, and hands that same instance out
 * through Application.
 */
using Microsoft.VisualBasic.ApplicationServices;

namespace PrinoTor.My
{
    internal static class MyProject
    {
        private static readonly ApplicationBase application = new ApplicationBase();

        internal static ApplicationBase Application
        {
            get { return application; }
        }
    }
}
