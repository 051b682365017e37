// Stand-in for the container wrapper (Autodesk.Social.Core) that the model-service parts resolve
// their services through: a Castle Windsor container configured from "castle.config" beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using Castle.Windsor;
using Castle.Windsor.Installer;

namespace Autodesk.Social.Core.Types
{
    public partial interface ISocialCore
    {
        T Resolve<T>();
        T Resolve<T>(IDictionary<string, object> arguments);
        void Release(object instance);
    }
}

namespace Autodesk.Social.Core.InversionOfControl
{
    using Autodesk.Social.Core.Types;

    public partial class CastleClassFactory : ISocialCore
    {
        private const string ConfigFileName = "castle.config";

        private static readonly Lazy<CastleClassFactory> instance = new Lazy<CastleClassFactory>(() => new CastleClassFactory());
        private readonly IWindsorContainer container = new WindsorContainer();

        private CastleClassFactory()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigFileName);
            if (File.Exists(config))
            {
                container.Install(Configuration.FromXmlFile(config));
            }
        }

        public static ISocialCore Instance
        {
            get { return instance.Value; }
        }

        public T Resolve<T>()
        {
            return container.Resolve<T>();
        }

        public T Resolve<T>(IDictionary<string, object> arguments)
        {
            return container.Resolve<T>(new Castle.MicroKernel.Arguments().AddNamed(arguments));
        }

        public void Release(object instance)
        {
            container.Release(instance);
        }
    }
}
