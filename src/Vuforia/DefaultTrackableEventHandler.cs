/*
 * Shows a target's child renderers and colliders and loads its page scene additively when Vuforia
 * starts tracking the target, then hides them and unloads the scene when tracking stops. Start
 * registers the component with the TrackableBehaviour on the same object, which then calls
 * OnTrackableStateChanged; IsFound treats DETECTED, TRACKED and EXTENDED_TRACKED as found. The
 * scene to load is picked from the target object's name, and nameScene remembers it so the lost
 * path can unload it.
 */
using UnityEngine;
 using UnityEngine.SceneManagement;

namespace Vuforia
{
public class DefaultTrackableEventHandler : MonoBehaviour, ITrackableEventHandler
{
    public TrackableBehaviour mTrackableBehaviour;
    /// <summary>
    /// myTrackableBehaviour is shared by every target; nameScene holds this target's page scene.
    /// </summary>
    public static TrackableBehaviour myTrackableBehaviour;
    public string nameScene;
    void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Without a TrackableBehaviour on this object, nothing is registered and no tracking
        // callbacks arrive.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        if (IsFound(newStatus))
        {
            // A change between two found statuses is the same find, so the page loads once.
            if (!IsFound(previousStatus))
                OnTrackingFound();
        }
        else
        {
            // Every non-found status goes here, even a repeat; the nameScene check in
            // OnTrackingLost means a repeat only hides the children again.
            OnTrackingLost();
        }
    }
    static bool IsFound(TrackableBehaviour.Status status)
    {
        return status == TrackableBehaviour.Status.DETECTED ||
            status == TrackableBehaviour.Status.TRACKED ||
            status == TrackableBehaviour.Status.EXTENDED_TRACKED;
    }
    public void OnTrackingFound()
    {
        //renderizar na hora de achar a imagem.
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        // Passing true also gathers components on inactive children.
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = true;
        }
        foreach (Collider component in colliderComponents)
        {
            component.enabled = true;
        }

        // The static field is overwritten by each found target, so it holds whichever target was
        // found last.
        myTrackableBehaviour = this.mTrackableBehaviour;

        // These checks compare the GameObject name, not the TrackableName logged below; a name
        // that matches none loads nothing and leaves nameScene as it was.
        if(myTrackableBehaviour.name == "Cape-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Cape", LoadSceneMode.Additive);
            // The name read back here is what OnTrackingLost later passes to UnloadSceneAsync.
            nameScene = SceneManager.GetSceneByName("Cape").name;

        }
        if(myTrackableBehaviour.name == "Nightmare-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Pesadelo", LoadSceneMode.Additive);
            nameScene = SceneManager.GetSceneByName("Pesadelo").name;
        }
        if(myTrackableBehaviour.name == "Room-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Quarto", LoadSceneMode.Additive);
             nameScene = SceneManager.GetSceneByName("Quarto").name;
        }
        if(myTrackableBehaviour.name == "Kitchen-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Cozinha", LoadSceneMode.Additive);
            nameScene = SceneManager.GetSceneByName("Cozinha").name;
        }

        if(myTrackableBehaviour.name == "Embroidery-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Embroidery", LoadSceneMode.Additive);
            nameScene = SceneManager.GetSceneByName("Embroidery").name;
        }
        if(myTrackableBehaviour.name == "Apresentation-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Apresentation", LoadSceneMode.Additive);
            nameScene = SceneManager.GetSceneByName("Apresentation").name;
        }        
        if(myTrackableBehaviour.name == "Final-ImageTarget")
        {
            SceneManager.LoadSceneAsync("Final", LoadSceneMode.Additive);
            nameScene = SceneManager.GetSceneByName("Final").name;
        }        
        
        Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
    }
    public void OnTrackingLost()
    {
        Renderer[] rendererComponents = GetComponentsInChildren<Renderer>(true);
        Collider[] colliderComponents = GetComponentsInChildren<Collider>(true);
        foreach (Renderer component in rendererComponents)
        {
            component.enabled = false;
        }
        foreach (Collider component in colliderComponents)
        {
            component.enabled = false;
        }

        if(nameScene != null)
        {
            SceneManager.UnloadSceneAsync(nameScene);
            // Clearing it stops a second loss from unloading the same scene again.
            nameScene = null;
        }
                Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");

    }
}
}
