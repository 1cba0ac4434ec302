/*
 * Plays whole sessions through Engine.Type and checks scene names, which objects are shown,
 * positions, velocities and rotations in the shared static scene. Play restarts from the title
 * every time, so each test begins from the same state. Play returns only the last line's output,
 * and later Engine.Type calls continue in the scene Play left. At and Moving compare to three
 * decimal places.
 */
using UnityEngine;
using Xunit;

// The engine's state is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes from the title with lines as a user types them.
/// </summary>
public class GameTests
{
    static string Play(params string[] lines)
    {
        Engine.Load("title");
        string printed = "";
        foreach (string line in lines)
            printed = Engine.Type(line);
        return printed;
    }

    static bool Shown(string name)
    {
        // Throws when no object has the name, so a destroyed object is checked with Find instead.
        return Engine.Find(name).activeInHierarchy;
    }

    static void At(string name, float x, float y)
    {
        Vector3 position = Engine.Find(name).transform.position;
        Assert.Equal(x, position.x, 3);
        Assert.Equal(y, position.y, 3);
    }

    static void Moving(string name, float x, float y)
    {
        Vector3 velocity = Engine.Find(name).GetComponent<Rigidbody>().velocity;
        Assert.Equal(x, velocity.x, 3);
        Assert.Equal(y, velocity.y, 3);
    }

    // Up does nothing in the air, jumps once the body hits the Block ground, still after it leaves
    // the Spike, and not after it leaves the ground.
    static void JumpsOnlyWhileOnGround(string name)
    {
        // Of the three Ups only the middle one may jump, so a y velocity of 9 means exactly one
        // jump. Leaving the Spike must not end the ground contact that hitting the ground began.
        foreach (string line in new[] { "Up", "hit ground", "leave Spike", "Up", "leave ground", "Up" })
            Engine.Type(line);
        Moving(name, 0, 9);
    }

    /// <summary>
    /// Each row is the line path from the title to the scene named first. The last two rows go
    /// back, from menu2 to menu1 and from level1 to menu2.
    /// </summary>
    [Theory]
    [InlineData("menu1", "Click")]
    [InlineData("menu2", "Click", "Play")]
    [InlineData("level1", "Click", "OnMouseEnter")]
    [InlineData("level1", "Click", "Play", "Play")]
    [InlineData("level2", "Click", "Play", "Right", "Play2")]
    [InlineData("menu1", "Click", "Play", "Exit")]
    [InlineData("menu2", "Click", "Play", "Play", "ExitLevel")]
    public void ButtonsOpenTheirScenes(string scene, params string[] lines)
    {
        Play(lines);

        Assert.Equal(scene, Engine.scene);
    }

    [Fact]
    public void MainMenuAsksBeforeQuitting()
    {
        Play("Click", "Exit");
        Assert.True(Shown("confirmYesButton") && Shown("confirmNoButton"));
        Assert.False(Shown("playButton") || Shown("exitButton"));

        Engine.Type("No");
        Assert.True(Shown("playButton") && Shown("exitButton"));
        Assert.False(Shown("confirmYesButton") || Shown("confirmNoButton"));

        Engine.Type("Exit");
        // A line that quits prints only the quit notice, with no scene listing.
        Assert.Equal("the game quit\n", Engine.Type("Yes"));
    }

    [Fact]
    public void LevelSelectSwapsPages()
    {
        Play("Click", "Play", "Right");
        Assert.True(Shown("left") && Shown("play2"));
        Assert.False(Shown("right") || Shown("play"));

        Engine.Type("Left");
        Assert.True(Shown("right") && Shown("play"));
        Assert.False(Shown("left") || Shown("play2"));
    }

    [Fact]
    public void LinesNoScriptOrObjectTakesAreAnswered()
    {
        Assert.StartsWith("no active script takes Plya\nscene menu1\n", Play("Click", "Plya"));
        Assert.StartsWith("no active object with a collider is named Money4\n", Play("Click", "Play", "Right", "Play2", "touch Money4"));
        Assert.StartsWith("step takes a number of frames\n", Engine.Type("step x"));
    }

    [Fact]
    public void Level1PlayerMovesJumpsOnlyFromGroundAndRespawns()
    {
        // Ten frames right move the player 1 unit, which is 0.1 a frame. The three frames after
        // RightOff must not move it, and five frames left bring it back to 0.5.
        Play("Click", "OnMouseEnter", "RightOn", "step 10", "RightOff", "step 3");
        At("player", 1, 1);
        Engine.Type("LeftOn");
        Engine.Type("step 5");
        At("player", 0.5f, 1);

        JumpsOnlyWhileOnGround("player");

        Engine.Type("hit Spike");
        // Hitting the death Spike puts the player back at (0, 1.5).
        At("player", 0, 1.5f);
    }

    [Fact]
    public void RunnersRunAtFiveAndKeepTheirFall()
    {
        Play("Click", "OnMouseEnter");
        foreach (string runner in new[] { "speedRunner", "forwardRunner", "groundedRunner" })
            Engine.Find(runner).GetComponent<Rigidbody>().velocity = new Vector3(0, -3, 0);

        Engine.Type("step 1");

        foreach (string runner in new[] { "speedRunner", "forwardRunner", "groundedRunner" })
            Moving(runner, 5, -3);
    }

    [Fact]
    public void GroundedRunnerSnapsJumpsFromRestAndTurnsInTheAir()
    {
        Play("Click", "OnMouseEnter");
        Transform runner = Engine.Find("groundedRunner").transform;
        runner.eulerAngles = new Vector3(0, 0, 130);
        Engine.Type("step 1");
        Assert.Equal(90, runner.eulerAngles.z, 3);

        Engine.Type("click");
        Moving("groundedRunner", 0, 1100);

        // At y 5, with no contact, the runner is in the air. The two frames and the click there
        // turn it from the 90 degrees it snapped to down to 75, and its y velocity is still 1100
        // while x is now 5.
        Engine.Type("move groundedRunner -2 5");
        Engine.Type("step 2");
        Engine.Type("click");
        Assert.Equal(75, runner.eulerAngles.z, 3);
        Moving("groundedRunner", 5, 1100);
    }

    [Fact]
    public void CubeMovesAndJumpsOnlyOnBlock()
    {
        // The four lines that reach level2 come first, then the same 10 frames right and 5 left as
        // in level 1, which leave the cube at 0.5.
        Play("Click", "Play", "Right", "Play2", "RightOn", "step 10", "RightOff", "LeftOn", "step 5", "LeftOff", "step 2");
        At("cube", 0.5f, 1);

        JumpsOnlyWhileOnGround("cube");
    }

    [Fact]
    public void PortalsClearHeldInputOfBothForms()
    {
        // In each run Right is pressed before a portal is touched. The five frames afterwards must
        // leave the checked form where the portal put it.
        Play("Click", "Play", "Right", "Play2", "RightOn", "touch pUFO", "touch pCUBE", "step 5");
        At("cube", 32, 28);

        Play("Click", "Play", "Right", "Play2", "touch pUFO", "RightOn", "touch pCUBE", "touch pUFO", "step 5");
        At("ufo", 22, 2);
    }

    [Fact]
    public void UfoFliesOnEveryUpWithoutGround()
    {
        // No ground is ever hit, yet the three Ups give 27, three times the 9 of one cube jump.
        Play("Click", "Play", "Right", "Play2", "touch pUFO", "Up", "Up", "Up");

        Moving("ufo", 0, 27);
    }

    [Fact]
    public void CounterSwitchesFormsAtPortalsOnce()
    {
        Play("Click", "Play", "Right", "Play2", "touch pUFO");
        Assert.True(Shown("spikeBarrier") && Shown("spikeBarrierTwo") && Shown("ufo") && Shown("ufoButtons"));
        Assert.False(Shown("cube") || Shown("cubeButtons"));
        At("ufo", 22, 2);
        At("camera", 22, 2);

        // Moved off its start and then touched to pUFO again, the UFO stays at (25, 5), because
        // the portal acts only once.
        Engine.Type("move ufo 25 5");
        Engine.Type("touch pUFO");
        At("ufo", 25, 5);

        Engine.Type("touch pCUBE");
        Assert.True(Shown("cube") && Shown("cubeButtons"));
        Assert.False(Shown("ufo") || Shown("ufoButtons"));
        At("cube", 32, 28);
        At("camera", 32, 28);
    }

    [Fact]
    public void CounterTakesCoinsRespawnsAtLastCheckpointAndEnds()
    {
        // Touched coins are destroyed and can no longer be found; Money2, which is never touched,
        // stays.
        Play("Click", "Play", "Right", "Play2", "touch Money1", "touch Money3");
        Assert.Null(Engine.Find("Money1"));
        Assert.Null(Engine.Find("Money3"));
        Assert.NotNull(Engine.Find("Money2"));

        Engine.Type("RightOn");
        Engine.Type("step 5");
        Engine.Type("hit Spike");
        // With no checkpoint touched yet, a spike sends both forms back to (0, 0).
        At("cube", 0, 0);
        At("ufo", 0, 0);

        // Each checkpoint sets a new respawn point: after SP0 the cube returns to (4.5, 16), and
        // after SP1 the UFO returns to (13.5, 12).
        Engine.Type("touch SP0");
        Engine.Type("hit Spike");
        At("cube", 4.5f, 16);
        Engine.Type("touch SP1");
        Engine.Type("hit Spike");
        At("ufo", 13.5f, 12);

        Engine.Type("touch end");
        Assert.Equal("menu2", Engine.scene);
    }
}
