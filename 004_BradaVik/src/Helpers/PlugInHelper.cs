using System;
using System.Reflection;

namespace BradaVik.Helpers
{
    public static class PlugInHelper
    {
        public static Module GetInstance(string fileName)
        {
            Assembly loadedAssembly = Assembly.LoadFile(fileName);
            Type[] types = loadedAssembly.GetTypes();

            foreach (Type t in types)
                if (t.GetInterface("Module") != null)
                {
                    return (Module)Activator.CreateInstance(t);
                }

            return null;
        }

        /// <summary>
        /// With the help of assemblyname, class name and method name 
        /// and the parameter for the method, this function produce 
        /// the objects for you. For use this function, all you need is to include 
        /// the assembly to the Helper
        /// </summary>
        /// <example>
        /// With the help of assemblyname, class name and method name 
        /// and the parameter for the method, you can create the objects for youuse 
        /// this function to produce the object when you just known the assembly file at 
        /// the run time
        /// object[] myAttributes = new object[1];
        /// myAttributes[0] = "CrossSection";
        /// ActiveViewEvents av = (ActiveViewEvents)this._application.Document;
        /// myAttributes[1] = av.FocusMap.LayerCount;
        /// object result = PlugInHelper.Process("BradaVik","LayerHelper","CreateNewFC",myAttributes);
        /// 
        /// (result as IFeatureClass).FeatureCount(null)
        /// </example>
        /// <param name="AssemblyName">The name of the assembly file</param>
        /// <param name="className">The name of the class in the specified assembly file</param>
        /// <param name="methodName">The name of the method in the class</param>
        /// <param name="parameterForTheMethod">The paramter for the method</param>
        /// <returns>object created</returns>
        public static object Process(string AssemblyName, string className, string methodName, object[] parameterForTheMethod)
        {
            object returnObj = null;

            MethodInfo myMethod = null;
            ConstructorInfo myConstructor = null;
            object myObj = null;
            Type myType = null;
            try
            {
                //open the assembly file, in order to get all the types 
                //defined in the file and find the specified one
                myType = Assembly.LoadFrom(AssemblyName + ".dll").GetType(AssemblyName + "." + className);

                //open the specified method
                Type[] paraTypes = new Type[parameterForTheMethod.GetUpperBound(0) + 1];

                int i = 0;
                foreach (object o in parameterForTheMethod)
                {
                    if (o != null)
                        paraTypes[i] = o.GetType();
                    ++i;

                }
                if (Array.IndexOf(parameterForTheMethod, null) < 0)
                    myMethod = myType.GetMethod(methodName, paraTypes);
                else
                {
                    object bindState;
                    MethodBase[] candidates = Array.FindAll(myType.GetMethods(), m => m.Name == methodName);
                    myMethod = (MethodInfo)Type.DefaultBinder.BindToMethod(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static, candidates, ref parameterForTheMethod, null, null, null, out bindState);
                }

                //open the constructor for the object of the special class
                myConstructor = myType.GetConstructor(Type.EmptyTypes);

                myObj = myConstructor.Invoke(null);


                returnObj = myMethod.Invoke(myObj, parameterForTheMethod);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                myMethod = null;
                myConstructor = null;
                myObj = null;
                myType = null;

            }

            return returnObj;

        }


    }
}
