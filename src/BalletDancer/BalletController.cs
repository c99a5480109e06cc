/*
 * Scores a three-step memory exercise in which the steps must be clicked in the order 3, 1, 2.
 * Each Passo method plays its animator step and checks whether the running click count equals that
 * step's expected slot. If it does, it colours its button blue, counts a hit and adds 5 points on
 * the DisplayCanvas tagged "displayCanvas". Otherwise it colours the button red and counts an
 * error. In both cases contClick advances. ApresentationController reads contClick and both
 * tallies from this component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BalletDancer
{
    public class BalletController : MonoBehaviour
    {
        private GameObject player;
        private Animator anim;

        public Text texto;
        /// <summary>
        /// contClick counts every click, right or wrong, and nothing here resets it.
        /// </summary>
        public int clickedCorrect, clickedError, contClick, ind;
        public Button bt1, bt2, bt3;
        public GameObject playerBallet;

        void Start() { anim = playerBallet.GetComponent<Animator>(); anim.SetInteger("passo", 0); }   // Start is called before the first frame update

        void Update()
        {
            if (ind > 10) ind = 11;
            // Once three clicks are in, the tally label is rewritten every frame.
            if (contClick == 3) texto.text = "Acertos " + clickedCorrect + "\nErros " + clickedError;
        }  // Update is called once per frame

        public void Passo1(int clicked)//metodo para animar o passo
        {
            anim.SetInteger("passo", 1);
            // Right only as the second click (contClick 1). For example, clicking step 1 first
            // leaves contClick at 0, so it counts as an error.
            if (contClick == 1 && clicked == 1) { clickedCorrect++; bt1.GetComponent<Image>().color = Color.blue; GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(5); }
            else { clickedError++; bt1.GetComponent<Image>().color = Color.red; }
            contClick++;
        }
        public void Passo2(int clicked)
        {
            anim.SetInteger("passo", 2);
            if (contClick == 2 && clicked == 2)
            { clickedCorrect++; bt2.GetComponent<Image>().color = Color.blue; GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(5); }
            else { clickedError++; bt2.GetComponent<Image>().color = Color.red; }
            contClick++;
        }
        public void Passo3(int clicked)
        {
            anim.SetInteger("passo", 3);
            // Step 3 is right only as the first click, which makes the expected order 3, 1, 2.
            if (contClick == 0 && clicked == 3)
            { clickedCorrect++; bt3.GetComponent<Image>().color = Color.blue; GameObject.FindGameObjectWithTag("displayCanvas").GetComponent<DisplayCanvas>().SetScore(5); }
            else { clickedError++; bt3.GetComponent<Image>().color = Color.red; }
            contClick++;
        }
        /// <summary>
        /// Sets the animator parameter straight to the passed value, with no scoring and no change
        /// to contClick.
        /// </summary>
        public void Feets(int clicked)
        { anim.SetInteger("passo", clicked); }
    }
}
