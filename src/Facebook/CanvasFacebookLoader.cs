using UnityEngine;

namespace Facebook
{
    /// <summary>
    /// Canvas Facebook loader. This class is in charge of loading
    /// the Canvas specific Facebook component.
    /// </summary>
    public class CanvasFacebookLoader : FB.RemoteFacebookLoader
    {
        #region implemented abstract members of RemoteFacebookLoader

        /// <summary>
        /// The name of the class of Canvas Facebook component implementation.
        /// </summary>
        protected override string className
        {
            // Given as a string rather than a type, so renaming that class means changing this
            // value too.
            get { return "CanvasFacebook"; }
        }

        #endregion
    }
}
