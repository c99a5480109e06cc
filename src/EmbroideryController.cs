/*
 * Plays a timed introduction of three ballet steps. While handlerIE is true, Update starts a
 * 4-second tempo coroutine, shows the text and button colours for the current cont stage (0 to 4),
 * and clears handlerIE. The coroutine then advances cont and sets handlerIE again. Stages above 4
 * change nothing on screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EmbroideryController : MonoBehaviour
{
    public int cont;
    public Button bt1, bt2, bt3;
    public Text texto;
    public Image balletSprite, talkStrucion;
    public bool moveBallet = true, boolSprite = true;
    private bool handlerIE = true;
    public float positionX = 50f, speedMove = 700f;

    void Update()
    {
        // The handlerIE gate keeps one wait pending at a time, so cont reaches 1 at about 4
        // seconds, 2 at about 8, and so on.
        if (handlerIE)
        {
            StartCoroutine(tempo());

            if (cont == 0)
            {
                texto.text = "Olhe a sequencia de passos";
            }
            if (cont == 1)
            {
                texto.color = Color.red;
                texto.text = "Lembre-se!\n1 é o passo Pilé";
                bt1.GetComponent<Image>().color = Color.red;
                bt2.GetComponent<Image>().color = Color.white;
                bt3.GetComponent<Image>().color = Color.white;

            }
            if (cont ==2)
            {
                texto.color = Color.blue;
                texto.text = "Lembre-se!\n2 é o passo Fondu";
                bt1.GetComponent<Image>().color = Color.white;
                bt2.GetComponent<Image>().color = Color.blue;
                bt3.GetComponent<Image>().color = Color.white;
            }
            if (cont == 3)
            {
                texto.color = Color.green;
                texto.text = "Lembre-se!\n3 é o passo Adagio";
                bt1.GetComponent<Image>().color = Color.white;
                bt2.GetComponent<Image>().color = Color.white;
                bt3.GetComponent<Image>().color = Color.green;
            }
            if (cont == 4)
            {
                texto.color = Color.black;
                texto.text = "Clicke nos botões e vejas os passinho\nDepois avance para a página seguinte";
                bt1.GetComponent<Image>().color = Color.white;
                bt2.GetComponent<Image>().color = Color.white;
                bt3.GetComponent<Image>().color = Color.white;
            }
            // cont above 6 is pulled back to 6, so it keeps moving between 6 and 7 and the
            // 4-second waits go on.
            if (cont > 6) cont = 6;
            handlerIE = false;
        }

        if (moveBallet) CallFinish();
        // Both flags default to true, so the balloon stays at half alpha and the sprite white from
        // the first frame.
        if (boolSprite) CallFinish();
    }
    void CallFinish()
    {
        talkStrucion.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
        balletSprite.GetComponent<Image>().color = Color.white; }

    IEnumerator tempo() { yield return new WaitForSeconds(4f); cont++; handlerIE = true; }
}
