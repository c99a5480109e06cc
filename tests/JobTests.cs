/*
 * Each test plays the example from a fresh start through Play, feeding it text commands and then
 * checking scene names, UI texts and colours, animator flags and the score board. Play.Do fails a
 * test if any command writes something back, so every command here must be understood. Timings
 * rest on the stub's fixed 0.02 s frame, so "wait 0.02" is one frame and expected angles and
 * countdowns are multiples of it. The tests share one world and run one at a time, and each begins
 * with Play.Start, which calls Book.Open before its commands.
 */
using System.Linq;
using BalletDancer;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using Xunit;

namespace Tests
{
    /// <summary>One test a job of shared/jobs.md, played from the example's start.</summary>
    public class JobTests
    {
        [Fact]
        public void StartButtonTurnsTheLoaderAndLoadsMainSceneAlone()
        {
            // Started with no commands, so the loader can be fetched while it still exists and
            // checked after "start".
            Play.Start();
            Image loader = Play.Get<Image>("Loader");
            Play.Do("start");
            Assert.Equal(Color.white, loader.color);
            // One frame of turning is -100 × 0.02 = -2 degrees about z, compared to 4 decimal
            // places.
            Assert.Equal(-100 * Time.deltaTime, loader.rectTransform.eulerAngles.z, 4);
            // Only MainScene stays listed, so whatever scene was open at start is no longer
            // loaded.
            Assert.Equal(new[] { "MainScene" }, Play.Scenes());
            // The kept reference must test false, the loader object having been destroyed.
            Assert.False(loader);
        }

        [Fact]
        public void EachFoundTargetShowsItsModelAndLoadsItsPage()
        {
            Play.Start("start");
            // Start must have installed the project's factory as
            // BehaviourComponentFactory.Instance.
            Assert.IsType<VuforiaBehaviourComponentFactory>(BehaviourComponentFactory.Instance);
            string[] pages = { "Cape", "Pesadelo", "Quarto", "Cozinha", "Embroidery", "Apresentation", "Final" };
            // pages[i] is the scene expected for Book.Targets[i], so both arrays must stay in the
            // same order.
            for (int i = 0; i < pages.Length; i++)
            {
                TrackableBehaviour target = Play.Get<TrackableBehaviour>(Book.Targets[i]);
                Assert.IsType<ImageTargetBehaviour>(target);
                // The status goes NO_POSE, then DETECTED, then EXTENDED_TRACKED around the found
                // command. ChangeStatus ignores a repeat of the current status, so each step
                // reaches the registered handlers once.
                target.ChangeStatus(TrackableBehaviour.Status.DETECTED);
                Play.Do("found " + Book.Targets[i]);
                target.ChangeStatus(TrackableBehaviour.Status.EXTENDED_TRACKED);
                Assert.Equal(pages[i], Play.Scenes().Last());
                // Exactly one scene of that name is listed, so finding a target must not load its
                // page twice.
                Assert.Single(Play.Scenes(), pages[i]);
                var handler = Play.Get<DefaultTrackableEventHandler>(Book.Targets[i]);
                // Passing true includes inactive children, so every renderer and collider under
                // the target must be switched on.
                Assert.All(handler.GetComponentsInChildren<Renderer>(true), r => Assert.True(r.enabled));
                Assert.All(handler.GetComponentsInChildren<Collider>(true), c => Assert.True(c.enabled));
            }
        }

        [Fact]
        public void ScoreBoardAddsPointsAndTitlesTheLastLoadedScene()
        {
            Play.Start("start");
            // 5 + (-2) = 3: scores add up, and the text is read after one 0.02 s frame.
            Play.Board.SetScore(5);
            Play.Board.SetScore(-2);
            Play.Do("wait 0.02");
            Assert.Equal("Pontos: 3", Play.Text("Pontos"));
            Assert.Equal("Vamos Continuar..", Play.Text("Cena"));
            // Each found page changes the Cena title to that page's line, and after the Cape page
            // the points line is empty.
            Play.Do("found Nightmare-ImageTarget");
            Assert.Equal("Ajude Carol no seu pesadelo", Play.Text("Cena"));
            Play.Do("found Room-ImageTarget");
            Assert.Equal("Vamos encontrar as roupas de Carol \nnessa bagunça", Play.Text("Cena"));
            Play.Do("found Cape-ImageTarget");
            Assert.Equal("Bem Vindo ao ballet de Carol", Play.Text("Cena"));
            Assert.Equal(string.Empty, Play.Text("Pontos"));
        }

        [Fact]
        public void ReportLineFollowsTheApresentationButtons()
        {
            Play.Start("start", "found Apresentation-ImageTarget");
            // The report line starts at the instruction text and then shows the last pressed
            // button.
            Assert.Equal("Siga as instruções", Play.Text("Relatorio"));
            Play.Do("wait 4", "press Valsa");
            Assert.Equal("cliked in Valsa", Play.Text("Relatorio"));
            Play.Do("press Tempo");
            // Tempo is expected one frame below 3: 3 − 0.02 = 2.98, to 4 decimal places.
            Assert.Equal(3 - Time.deltaTime, Play.Board.tempo, 4);
            Play.Do("press Instrucoes");
            // Instrucoes resets the phrase index to 0 and the report back to its first line.
            Assert.Equal(0, Play.Board.trocaFrase);
            Assert.Equal("Siga as instruções", Play.Text("Relatorio"));
        }

        [Fact]
        public void CapeButtonsSwitchTheDancersSpins()
        {
            Play.Start("start", "found Cape-ImageTarget", "press Gira");
            Animator carol = Play.Get<Animator>("Carol");
            // Gira sets girar. Rodar sets rodar and clears girar, and a second Rodar clears rodar.
            // Para clears girar.
            Assert.True(carol.GetBool("girar"));
            Play.Do("press Rodar");
            Assert.True(carol.GetBool("rodar"));
            Assert.False(carol.GetBool("girar"));
            Play.Do("press Rodar");
            Assert.False(carol.GetBool("rodar"));
            Play.Do("press Gira", "press Para");
            Assert.False(carol.GetBool("girar"));
        }

        [Fact]
        public void EmbroideryHintsEachButtonInTurnAndStepsScoreNothing()
        {
            Play.Start("start", "found Embroidery-ImageTarget");
            Assert.Equal("Olhe a sequencia de passos", Play.Text("Dica"));
            (string text, string button, Color color)[] hints =
            {
                ("Lembre-se!\n1 é o passo Pilé", "Passo1", Color.red),
                ("Lembre-se!\n2 é o passo Fondu", "Passo2", Color.blue),
                ("Lembre-se!\n3 é o passo Adagio", "Passo3", Color.green),
            };
            // The hint cycle: 0.1 s in, then every 4 s the next hint, whose colour the hint text
            // and its button share.
            Play.Do("wait 0.1");
            foreach (var hint in hints)
            {
                Play.Do("wait 4");
                Assert.Equal(hint.text, Play.Text("Dica"));
                Assert.Equal(hint.color, Play.Get<Text>("Dica").color);
                Assert.Equal(hint.color, Play.Get<Image>(hint.button).color);
            }
            Play.Do("wait 4");
            // After the third hint the player is told to click. A step button then only sets the
            // animator's passo and scores nothing.
            Assert.StartsWith("Clicke nos botões", Play.Text("Dica"));
            Play.Do("press Passo2");
            Assert.Equal(2, Play.Get<Animator>("Carol").GetInteger("passo"));
            Assert.Equal(0, Play.Board.score);
        }

        [Fact]
        public void QuizInTheRightOrderScoresAndTheBubbleMovesOn()
        {
            Play.Start("start", "found Apresentation-ImageTarget");
            Assert.StartsWith("Agora você tem que repetir", Play.Text("Fala"));
            Play.Do("wait 2.1");
            Assert.Equal(string.Empty, Play.Text("Fala"));
            // The right order 3, 1, 2 gives three hits at 5 points each, 15 in all, with every
            // button blue.
            Play.Do("wait 2", "press Passo3", "press Passo1", "press Passo2");
            Assert.Equal(15, Play.Board.score);
            Assert.All(new[] { "Passo1", "Passo2", "Passo3" }, b => Assert.Equal(Color.blue, Play.Get<Image>(b).color));
            Assert.Equal("Acertos 3\nErros 0", Play.Text("Resultado"));
            // The bubble shows the result 3.8 s after the last press and the closing praise by 4.1
            // s.
            Play.Do("wait 3.8");
            Assert.Equal("Acertos 3\nErros 0", Play.Text("Fala"));
            Play.Do("wait 0.3");
            Assert.StartsWith("Parabéns..\nAgora voçê ajudou", Play.Text("Fala"));
        }

        [Fact]
        public void KitchenScoresEachChoiceAndClosesTheBubble()
        {
            // Maca is healthy, so it is destroyed for +2. Bolo is not, at −2, taking the score
            // back to 0.
            Play.Start("start", "found Kitchen-ImageTarget", "tap Maca");
            Assert.Null(Book.Find("Maca"));
            Assert.Equal(2, Play.Board.score);
            Assert.Equal("Otima escolha alimento gostoso e saudável", Play.Text("Fala"));
            Play.Do("wait 2.1");
            Assert.Equal(string.Empty, Play.Text("Fala"));
            Play.Do("tap Bolo");
            Assert.Null(Book.Find("Bolo"));
            Assert.Equal(0, Play.Board.score);
            Assert.Equal("É gostoso mas não é saudável", Play.Text("Fala"));
            // Maca, Banana and Cenoura make three healthy picks, after which no object tagged food
            // or goodfood remains.
            Play.Do("tap Banana", "tap Cenoura", "wait 0.1");
            Assert.StartsWith("Parabéns você escolheu 3 alimentos saudáveis", Play.Text("Fala"));
            Assert.Equal(0, Play.Count("goodfood") + Play.Count("food"));
        }

        [Fact]
        public void NightmareRemovesTappedMonstersUntilTimeIsUp()
        {
            Play.Start("start", "found Nightmare-ImageTarget");
            // Tapping one monster removes exactly one monsters-tagged object and scores 5.
            int monsters = Play.Count("monsters");
            Play.Do("tap Fantasma1");
            Assert.Equal(monsters - 1, Play.Count("monsters"));
            Assert.Equal(5, Play.Board.score);
            // After 59 s the clock reads "Tempo 59". 1.1 s later, 60.1 s in, it reports the end of
            // time and the closing praise.
            Play.Do("wait 59");
            Assert.Equal("Tempo 59", Play.Text("Relogio"));
            Play.Do("wait 1.1");
            Assert.Equal("Acabou o tempo", Play.Text("Relogio"));
            Assert.Equal("Parabéns voce espantou os monstros dos sonhos de Carol", Play.Text("Fala"));
        }

        [Fact]
        public void RoomFindsGiveTheHintThenTheClosingMessage()
        {
            // A found item is destroyed and its icon turns white, and its message clears after 3.1
            // s.
            Play.Start("start", "found Room-ImageTarget", "tap Laco");
            Assert.Null(Book.Find("Laco"));
            Assert.Equal(Color.white, Play.Get<Image>("IconeLaco").color);
            Assert.Equal("Você encontrou meu laçõ.\nParabéns..", Play.Text("Fala"));
            Play.Do("wait 3.1");
            Assert.Equal(string.Empty, Play.Text("Fala"));
            Play.Do("wait 2.5", "tap Sapatilhas", "wait 1");
            Assert.Equal("Você encontrou minhas sapatilhas \nParabéns..", Play.Text("Fala"));
            Play.Do("wait 2.1");
            Assert.StartsWith("Meu vestido esta no guarda roupas", Play.Text("Fala"));
            // The "camera 150" command must set open on both door animators.
            Play.Do("camera 150");
            Assert.True(Play.Get<Animator>("PortaEsquerda").GetBool("open"));
            Assert.True(Play.Get<Animator>("PortaDireita").GetBool("open"));
            Play.Do("tap Saia", "wait 3.1");
            Assert.Equal("Parabéns..\nSiga para próxima pagina..", Play.Text("Fala"));
            // The three finds, Laco, Sapatilhas and Saia, total 7 points.
            Assert.Equal(7, Play.Board.score);
        }
    }
}
