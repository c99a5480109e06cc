/*
 * Runs a 60-second monster hunt. A touch that begins on a "monsters"-tagged object destroys it and
 * adds 5 points to the DisplayCanvas score. timing counts elapsed seconds into the relogio label.
 * Past 60 seconds, each frame shows the time-up text and the congratulation balloon through
 * CallFinish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class NightmareController : MonoBehaviour
    {
        private DisplayCanvas script;
        private Ray ray;
        private RaycastHit hit;
        private int pontos;
        public float timing, posx;
        public int tempo;
        public string testo = string.Empty;
        public Text test, relogio;
        public Image balletSprite, talkStrucion;
        private bool controlCorrotine;

        void Start() { script = GetComponent<DisplayCanvas>(); }

        void Update()
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
                if (Physics.Raycast(ray, out hit, 1000))
                {
                    if (hit.transform.gameObject.tag == "monsters")
                    {
                        Destroy(hit.transform.gameObject);
                        pontos = 5;
                        GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(pontos);
                    }
                }
            if (controlCorrotine) StartCoroutine(Tempo(timing));
            // timing doubles as the clock and starts from its Inspector value. tempo is its
            // whole-second floor; for example, 12.7 shows "Tempo 12".
            if (timing <= 60) { timing += Time.deltaTime; tempo = (int)timing; relogio.text = "Tempo " + tempo; }
            else { relogio.text = "Acabou o tempo"; CallFinish(); controlCorrotine = true; }
        }
        /// <summary>
        /// Waits 2 seconds, copies the passed time into testo as text and clears controlCorrotine.
        /// The else branch of Update sets it true again every frame once time is up.
        /// </summary>
        IEnumerator Tempo(float t)
        { yield return new WaitForSeconds(2f); if (controlCorrotine) { testo = t.ToString(); controlCorrotine = false; } }

        void CallFinish()
        {       talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                balletSprite.GetComponent<Image>().color = Color.white;
                test.text = "Parabéns voce espantou os monstros dos sonhos de Carol";    }
    }
}
