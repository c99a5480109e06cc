/*
 * Checks the edge rules behind the jobs: a wrong quiz order, three kitchen mistakes, a lost
 * target, and the bounds and slime contact of the nightmare monsters. Each test starts fresh
 * through Play and sets positions or speeds directly where no command reaches them. Time then
 * advances in fixed 0.02 s frames through wait.
 */
using BalletDancer;
using Example;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using Xunit;

namespace Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void QuizOutOfOrderCountsErrorsInRed()
        {
            // Passo3 is right first, and Passo2 then Passo1 are out of order. The one hit scores 5
            // and the misses add nothing. The hit button goes blue and the missed ones red.
            Play.Start("start", "found Apresentation-ImageTarget", "press Passo3", "press Passo2", "press Passo1");
            Assert.Equal(5, Play.Board.score);
            Assert.Equal(Color.blue, Play.Get<Image>("Passo3").color);
            Assert.Equal(Color.red, Play.Get<Image>("Passo2").color);
            Assert.Equal(Color.red, Play.Get<Image>("Passo1").color);
            Assert.Equal("Acertos 1\nErros 2", Play.Text("Resultado"));
        }

        [Fact]
        public void KitchenThreeErrorsCloseThePageAndClearIt()
        {
            // Three unhealthy picks at −2 each give −6. The third mistake ends the page with "Que
            // pena!" and removes all food objects.
            Play.Start("start", "found Kitchen-ImageTarget", "tap Bolo", "tap Pizza", "tap Doce", "wait 0.1");
            Assert.Equal(-6, Play.Board.score);
            Assert.StartsWith("Que pena!", Play.Text("Fala"));
            Assert.Equal(0, Play.Count("goodfood") + Play.Count("food"));
        }

        [Fact]
        public void LostTargetHidesItsModelAndUnloadsItsPage()
        {
            // Losing Cape unloads only its page, leaving MainScene and Cozinha in load order. It
            // also destroys Carol and switches off the renderers and colliders under its target.
            Play.Start("start", "found Cape-ImageTarget", "found Kitchen-ImageTarget", "lost Cape-ImageTarget");
            Assert.Equal(new[] { "MainScene", "Cozinha" }, Play.Scenes());
            Assert.Null(Book.Find("Carol"));
            var handler = Play.Get<DefaultTrackableEventHandler>("Cape-ImageTarget");
            Assert.All(handler.GetComponentsInChildren<Renderer>(true), r => Assert.False(r.enabled));
            Assert.All(handler.GetComponentsInChildren<Collider>(true), c => Assert.False(c.enabled));
        }

        [Fact]
        public void GhostThatTurnedComesBackAfterZ700()
        {
            Play.Start("start", "found Nightmare-ImageTarget");
            Ghost_Script ghost = Play.Get<Ghost_Script>("Fantasma1");
            // The ghost is set just below z 700 with its speed reversed. 1.5 s later it must still
            // have negative speed and stay below 700.
            ghost.transform.position = new Vector3(0, 100, 695);
            ghost.speed = -ghost.speed;
            Play.Do("wait 1.5");
            Assert.True(ghost.speed < 0);
            Assert.True(ghost.transform.position.z < 700);
        }

        [Fact]
        public void MonstersBelowZ180TurnBack()
        {
            Play.Start("start", "found Nightmare-ImageTarget");
            // Both monsters are placed at z 170, below the 180 bound, and after 1 s each must be
            // back above it.
            Book.Find("Fantasma1").transform.position = new Vector3(300, 100, 170);
            Book.Find("Slime").transform.position = new Vector3(-300, 0, 170);
            Play.Do("wait 1");
            Assert.True(Book.Find("Fantasma1").transform.position.z > 180);
            Assert.True(Book.Find("Slime").transform.position.z > 180);
        }

        [Fact]
        public void SlimeDestroysWhatItTouches()
        {
            Play.Start("start", "found Nightmare-ImageTarget");
            GameObject ghost = Book.Find("Fantasma2");
            // A ghost moved onto the slime is destroyed within one frame, while the slime remains.
            ghost.transform.position = Book.Find("Slime").transform.position;
            Play.Do("wait 0.02");
            Assert.False(ghost);
            Assert.True(Book.Find("Slime"));
        }
    }
}
