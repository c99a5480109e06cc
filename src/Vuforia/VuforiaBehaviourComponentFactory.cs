/*
 * Installs a custom Vuforia component factory at startup. ComponentFactoryStarterBehaviour.Awake
 * uses reflection to find its own methods marked FactorySetter and calls each one; the setter
 * shown assigns BehaviourComponentFactory.Instance a VuforiaBehaviourComponentFactory. That
 * factory answers each request by adding the matching concrete behaviour to the given GameObject
 * and returning it as its abstract base type. It creates the configuration as a
 * VuforiaConfiguration instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Vuforia
{
    /// <summary>
    /// Component factory that allows users to configure the component types that should be
    /// used instead of the default components when the Vuforia Engine is initialized.
    /// Use this class to inject alternative types of components into the Vuforia Engine.
    /// </summary>
    public class ComponentFactoryStarterBehaviour : MonoBehaviour
    {
        void Awake()
        {
            // DeclaredOnly limits the scan to methods declared on the runtime type itself, so
            // setters inherited from a base class are not found; both private and public instance
            // methods are collected.
            List<MethodInfo> methods = GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).ToList();
            methods.AddRange(GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly));
            foreach (MethodInfo method in methods)
            {
                foreach (object attribute in method.GetCustomAttributes(true))
                {
                    if (attribute is FactorySetter)
                    {
                        // Binding to Action requires the marked method to take no parameters and
                        // return void.
                        Action setter = Delegate.CreateDelegate(typeof(Action), this, method) as Action;
                        if (setter != null)
                        {
                            // A method is invoked once for each FactorySetter attribute it
                            // carries.
                            setter();
                        }
                    }
                }
            }
        }

        [FactorySetter]
        void SetBehaviourComponentFactory()
        {
            Debug.Log("Setting BehaviourComponentFactory");
            // Each call replaces the shared factory with a fresh instance.
            BehaviourComponentFactory.Instance = new VuforiaBehaviourComponentFactory();
        }
    }
    /// <summary>
    /// This factory is used to create the components that make up the
    /// Vuforia Engine (AR behaviour).
    /// </summary>
    public class VuforiaBehaviourComponentFactory : IBehaviourComponentFactory
    {
        public MaskOutAbstractBehaviour AddMaskOutBehaviour(GameObject gameObject)
        {
            // Each Add method creates the concrete subclass on the given object, so callers typed
            // against the abstract base get these concrete components.
            return gameObject.AddComponent<MaskOutBehaviour>();
        }

        public VirtualButtonAbstractBehaviour AddVirtualButtonBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<VirtualButtonBehaviour>();
        }

        public TurnOffAbstractBehaviour AddTurnOffBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<TurnOffBehaviour>();
        }

        public ImageTargetAbstractBehaviour AddImageTargetBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<ImageTargetBehaviour>();
        }

        public MultiTargetAbstractBehaviour AddMultiTargetBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<MultiTargetBehaviour>();
        }

        public CylinderTargetAbstractBehaviour AddCylinderTargetBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<CylinderTargetBehaviour>();
        }

        public WordAbstractBehaviour AddWordBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<WordBehaviour>();
        }

        public TextRecoAbstractBehaviour AddTextRecoBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<TextRecoBehaviour>();
        }

        public ObjectTargetAbstractBehaviour AddObjectTargetBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<ObjectTargetBehaviour>();
        }

        public VuMarkAbstractBehaviour AddVuMarkBehaviour(GameObject gameObject)
        {
            return gameObject.AddComponent<VuMarkBehaviour>();
        }

        public VuforiaAbstractConfiguration CreateVuforiaConfiguration()
        {
            // ScriptableObject.CreateInstance builds a new instance on each call.
            return ScriptableObject.CreateInstance<VuforiaConfiguration>();
        }
    }
}
