/*
 * Runs a fresh Scene through text steps and checks the tilt readout, paddle travel, serve and
 * rally speeds, and game over. xUnit builds a new GameTests for each test, so each test gets its
 * own Scene, but values in the static Input and PlayerPrefs carry across tests.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    Scene scene = new Scene();

    Vector3 Velocity() => scene.Ball.GetComponent<Rigidbody>().velocity;

    [Fact]
    public void ReadoutShowsTheTilt()
    {
        scene.Step("1");
        Assert.Equal("X: 1\nY: 0\nZ: 0", scene.Readout.GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void PaddleFollowsTheTiltAndStopsAtTheWall()
    {
        scene.Step("-1");
        Assert.Equal(-1, scene.Paddle.GetComponent<Transform>().position.x, 3);
        scene.Step("-1");
        scene.Step("-1");
        scene.Step("-1");
        // Four steps at -1 would reach -4, but the paddle is held at -2.7.
        Assert.Equal(-2.7, scene.Paddle.GetComponent<Transform>().position.x, 3);
    }

    [Fact]
    public void ServeAndRally()
    {
        scene.Step("tap");
        Assert.False(scene.Shoot.TTP.active);
        Vector3 serve = Velocity();
        Assert.Equal(-10, serve.z, 3);
        scene.Step("tap");
        // A second tap mid-rally leaves the ball's velocity unchanged.
        Assert.Equal(serve, Velocity());
        Assert.EndsWith("| 1", scene.Step("player"));
        Assert.Equal(10, Velocity().z, 3);
        scene.Step("player");
        Assert.Equal(10.1, Velocity().z, 3);
        scene.Step("enemy");
        // Each hit reverses z and adds 0.1 to its speed: 10, 10.1, then -10.2.
        Assert.Equal(-10.2, Velocity().z, 3);
        scene.Step("WallL");
        // A wall hit sets a random sideways x, from -3 to 0 off WallL and from 0 to 3 off WallR.
        Assert.InRange(Velocity().x, -3, 0);
        scene.Step("WallR");
        Assert.InRange(Velocity().x, 0, 3);
    }

    [Fact]
    public void GameOverKeepsTheHighScoreAndPlayAgainServes()
    {
        scene.Step("tap");
        scene.Step("player");
        scene.Step("player");
        Assert.EndsWith("| HIGHSCORE 2 SCORE 2", scene.Step("Back p"));
        Assert.Equal(new Vector3(0, 0, 0), Velocity());
        Assert.True(scene.Shoot.gmScreen.active);
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
        scene.Step("again");
        Assert.Equal(-10, Velocity().z, 3);
        scene.Step("player");
        Assert.Equal(10, Velocity().z, 3);
        scene.Step("Back p");
        // The second game scores 1, so the saved high score stays 2.
        Assert.Equal("HIGHSCORE\n2\nSCORE\n1", scene.Shoot.HiScr.text);
    }
}
