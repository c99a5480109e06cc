/*
 * Starts loading the scene named MainScene asynchronously when IniciarJogo is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace BalletDancer
{
    public class TouchInput : MonoBehaviour
    {

        public void IniciarJogo()
        {
            SceneManager.LoadSceneAsync("MainScene");
        }

    }
}
