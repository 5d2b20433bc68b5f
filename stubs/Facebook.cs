// Stand-in for the Facebook SDK's loading side (FB and namespace Facebook). There is no sign-in
// here; a loader, when started, hands FB the platform's component, which is all the scripts use.
using System;
using UnityEngine;

public class FB
{
    // The component a loader handed on.
    public static Facebook.IFacebook Impl { get; private set; }

    public abstract class CompiledFacebookLoader : MonoBehaviour
    {
        protected abstract Facebook.IFacebook fb { get; }

        void Start() { Impl = fb; }
    }

    public abstract class RemoteFacebookLoader : MonoBehaviour
    {
        protected abstract string className { get; }

        void Start()
        {
            Type type = typeof(FB).Assembly.GetType("Facebook." + className);
            Impl = (Facebook.IFacebook)Facebook.FBComponentFactory.AddComponent(type);
        }
    }
}

namespace Facebook
{
    public interface IFacebook { }

    public class AndroidFacebook : MonoBehaviour, IFacebook { }

    public class CanvasFacebook : MonoBehaviour, IFacebook { }

    // Keeps the Facebook components on one object of their own.
    public static class FBComponentFactory
    {
        public enum IfNotExist { AddNew, ReturnNull }

        static GameObject host;

        static GameObject Host
        {
            get
            {
                if (host == null) host = new GameObject("FacebookComponents");
                return host;
            }
        }

        public static T GetComponent<T>(IfNotExist ifNotExist) where T : MonoBehaviour
        {
            T component = Host.GetComponent<T>();
            if (component == null && ifNotExist == IfNotExist.AddNew) component = Host.AddComponent<T>();
            return component;
        }

        internal static Component AddComponent(Type type) { return Host.AddComponent(type); }
    }
}
