using UnityEngine;

namespace Facebook
{
    /// <summary>
    /// Android Facebook component loader. This class is in charge of loading
    /// the Android specific Facebook component.
    /// </summary>
    public class AndroidFacebookLoader : FB.CompiledFacebookLoader
    {
        #region implemented abstract members of CompiledFacebookLoader

        /// <summary>
        /// Gets the Android Facebook component implementation.
        /// </summary>
        /// <value>The fb.</value>
        protected override IFacebook fb
        {
            // Returns the existing AndroidFacebook component, or adds one if none exists.
            get { return FBComponentFactory.GetComponent<AndroidFacebook>(FBComponentFactory.IfNotExist.AddNew); }
        }

        #endregion
    }
}
