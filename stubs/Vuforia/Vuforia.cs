// Stand-in for the Vuforia engine, which can't be had here (see README.md): the abstract behaviours
// that the project's concrete ones derive from, the trackable with its status and event handlers,
// and the component factory's hooks. TrackableBehaviour.ChangeStatus plays the camera's part.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
    public abstract class TrackableBehaviour : MonoBehaviour
    {
        public enum Status { NO_POSE, DETECTED, TRACKED, EXTENDED_TRACKED }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
        Status status = Status.NO_POSE;

        public string TrackableName { get { return name; } }

        public void RegisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
        {
            handlers.Add(trackableEventHandler);
        }

        /// <summary>The camera's part: a new status is told to each registered handler.</summary>
        public void ChangeStatus(Status newStatus)
        {
            if (newStatus == status) return;
            Status previous = status;
            status = newStatus;
            foreach (ITrackableEventHandler handler in handlers.ToArray()) handler.OnTrackableStateChanged(previous, newStatus);
        }
    }

    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public abstract class BackgroundPlaneAbstractBehaviour : MonoBehaviour { }
    public abstract class CloudRecoAbstractBehaviour : MonoBehaviour { }
    public abstract class HideExcessAreaAbstractBehaviour : MonoBehaviour { }
    public abstract class MaskOutAbstractBehaviour : MonoBehaviour { }
    public abstract class VirtualButtonAbstractBehaviour : MonoBehaviour { }
    public abstract class TurnOffAbstractBehaviour : MonoBehaviour { }
    public abstract class TextRecoAbstractBehaviour : MonoBehaviour { }
    public abstract class ImageTargetAbstractBehaviour : TrackableBehaviour { }
    public abstract class CylinderTargetAbstractBehaviour : TrackableBehaviour { }
    public abstract class MultiTargetAbstractBehaviour : TrackableBehaviour { }
    public abstract class ObjectTargetAbstractBehaviour : TrackableBehaviour { }
    public abstract class VuMarkAbstractBehaviour : TrackableBehaviour { }
    public abstract class WordAbstractBehaviour : TrackableBehaviour { }

    public interface IBehaviourComponentFactory
    {
        ImageTargetAbstractBehaviour AddImageTargetBehaviour(GameObject gameObject);
    }

    public static class BehaviourComponentFactory
    {
        /// <summary>The factory through which the engine adds its behaviours.</summary>
        public static IBehaviourComponentFactory Instance { get; set; }
    }

    /// <summary>Marks the methods that ComponentFactoryStarterBehaviour calls on Awake.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class FactorySetter : Attribute { }

    public abstract class VuforiaAbstractConfiguration : ScriptableObject { }
}
