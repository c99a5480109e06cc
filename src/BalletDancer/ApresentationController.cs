/*
 * Shows a speech balloon over the ballet sprite, with text chosen from the click count that
 * BalletController keeps on the player object, and hides it again after a delay. Each frame Update
 * picks the text from contClick. Then either CallFinish shows the balloon and sets
 * controlCorrotine, or ReturnInit makes the balloon and sprite transparent and clears the text.
 * Tempo waits `timing` seconds and clears moveBallet and controlCorrotine. At contClick 3 it also
 * moves the count to 4, so the closing message follows the score tally.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class ApresentationController : MonoBehaviour
    {
        public Image balletSprite, talkStrucion;
        public bool moveBallet = true, boolSprite = true, controlCorrotine;
        public float positionX = -600f, speedMove = 700f;
        private float timing = 2f;
        public int i;
        public string texto = string.Empty;
        public Text text; public GameObject player;

        void Start() { }  // Start is called before the first frame update

        void Update()
        {
            if (player.GetComponent<BalletController>().contClick < 1)
                texto = "Agora você tem que repetir a sequencia da cena anterior.\nVoçê lembra?";
            // At contClick 3 the tally stays for 4 seconds instead of 2, and moveBallet is re-set
            // every frame until Tempo moves the count to 4.
            if (player.GetComponent<BalletController>().contClick == 3)
            {
                texto = "Acertos " + player.GetComponent<BalletController>().clickedCorrect + "\nErros " + player.GetComponent<BalletController>().clickedError;
                timing = 4f;
                moveBallet = true;
            }
            // Past 3, moveBallet is set again every frame, so the closing message stays on screen
            // even after Tempo clears the flag.
            if (player.GetComponent<BalletController>().contClick > 3)
            { texto = "Parabéns..\nAgora voçê ajudou nossa personagem a realizar suas tarefas.\nEla esta muito feliz.."; moveBallet = true; }

            if (moveBallet) CallFinish();
            if (!moveBallet) ReturnInit();
            // The first Tempo to finish clears controlCorrotine and moveBallet, which switches
            // Update over to ReturnInit.
            if (controlCorrotine) StartCoroutine(Tempo());
        } // Update is called once per frame

        void CallFinish()//metodo para controlar toda logica q envolve a apresentação
        {
            talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);//mudando a cor da img balão de fala
            balletSprite.GetComponent<Image>().color = Color.white;
            text.text = texto; //adicionando texto no balão
            controlCorrotine = true;
        }
        void ReturnInit()
        {
       
                talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                balletSprite.GetComponent<Image>().color = new Color(1, 1, 1, 0);
                text.text = string.Empty;
           
        }
        IEnumerator Tempo()//corrotina para controlar o tempo q cada texto
        {
            yield return new WaitForSeconds(timing);
            if (moveBallet)
            {
                moveBallet = false;
                controlCorrotine = false;
                // Moving from 3 to 4 is what makes Update drop the score tally and show the
                // closing message.
                if (player.GetComponent<BalletController>().contClick == 3)
                {
                    player.GetComponent<BalletController>().contClick = 4;
                }
            }
        }

    }
}
