/*
 * Holds the shared score and drives on-screen labels that Start finds by tag. Each frame it writes
 * the score label, then walks all loaded scenes and sets the caption by scene name. In the ghost
 * scene the caption changes to a closing message once Ghost_Script.numberGhosts reaches 0. In the
 * presentation scene a countdown redraws trocaFrase when it runs out. Other scripts add points
 * through SetScore.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace BalletDancer
{
    public class DisplayCanvas : MonoBehaviour
    {
        private GameObject imageLoader, apresentationMenu;
        private Scene isLoadedScene;
        private Text sceneText, relatorioText, scoreText;

        public int score, trocaFrase;
        public float tempo = 3;
        public bool calledCoroutine;
        public GameObject Player; private Animator anim;
        // Start is called before the first frame updat
        void Start()
        {
            // Each lookup needs an object with that tag present when Start runs; with none, the
            // chained GetComponent call throws.
            scoreText = GameObject.FindGameObjectWithTag("score").GetComponent<Text>(); scoreText.text = string.Empty;
            sceneText = GameObject.FindGameObjectWithTag("cena").GetComponent<Text>();
            relatorioText = GameObject.FindGameObjectWithTag("relatorio").GetComponent<Text>(); relatorioText.text = string.Empty;
        }
        // Update is called once per frame
        void Update()
        {
            scoreText.text = "Pontos: " + score;
            if (SceneManager.sceneCount > 0)
            {
                // With several scenes loaded, each matching scene writes the caption in turn, so
                // the last match in load order wins.
                for (int i = 0; i < SceneManager.sceneCount; i++)
                {
                    isLoadedScene = SceneManager.GetSceneAt(i);

                    if (isLoadedScene.name == "MainScene")
                    { sceneText.text = "Vamos Continuar.."; }

                    else if (isLoadedScene.name == "Cape")
                    {
                        // The score label is cleared on the Cape scene every frame, after
                        // the first line of Update filled it.
                        sceneText.text = "Bem Vindo ao ballet de Carol"; scoreText.text = string.Empty;
                    }

                    else if (isLoadedScene.name == "Pesadelo")
                    {
                        sceneText.text = "Ajude Carol no seu pesadelo";
                        scoreText.text = "Pontos: " + score;
                        // numberGhosts and textoGhost are static on Ghost_Script, so this reads
                        // state shared by all ghosts.
                        if (Ghost_Script.numberGhosts == 0) sceneText.text = Ghost_Script.textoGhost + "\nVocê fez " + score + " pontos";
                    }

                    else if (isLoadedScene.name == "Quarto")
                    { sceneText.text = "Vamos encontrar as roupas de Carol \nnessa bagunça"; }

                    else if (isLoadedScene.name == "Apresentation")
                    {
                        // tempo starts at 3 and drops by frame time; once it reaches 0 or below,
                        // trocaFrase is redrawn and tempo goes back to 3.
                        if (tempo > 0) tempo -= Time.deltaTime;
                        else { trocaFrase = Random.Range(1, 3); tempo = 3; }

                        // The integer Random.Range(1, 3) gives only 1 or 2, so this text appears
                        // only while trocaFrase is 0 from startup or set to 0 through
                        // ApresentationControl.
                        if (trocaFrase == 0) { relatorioText.text = "Siga as instruções"; }
                    }
                }
            }
        }
        /// <summary>
        /// value may be negative: KitchenController passes -2 for a wrong pick.
        /// </summary>
        public void SetScore(int value)
        { score = score + value; }

        public void BtnClicked()
        { relatorioText.text = "cliked in Valsa"; }

        public void ApresentationControl(int tf)
        { trocaFrase = tf; }

        public void Tempo(float t)
        { tempo = t; }
    }
}
