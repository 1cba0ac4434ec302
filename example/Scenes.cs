/*
 * Creates the objects of a named scene and fills the scripts' object and transform fields, so each
 * scene is complete once Build returns; a name it does not know leaves the scene empty. Level
 * objects come from Solid, which adds a one-unit BoxCollider, and from Body, which also adds a
 * Rigidbody. Hidden deactivates an object and hands it back, so it can be made inline. Every new
 * GameObject joins the current scene as it is constructed, which is why Engine.Load clears the
 * scene first.
 */
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, with their scripts and inspector fields wired, as the
/// scene files of the Unity editor would.
/// </summary>
static class Scenes
{
    public static void Build(string name)
    {
        switch (name)
        {
            case "title":
                new GameObject("startButton").AddComponent<StartButton>();
                break;
            case "menu1":
                menu1 mainMenu = new GameObject("menu1").AddComponent<menu1>();
                mainMenu.playButton = new GameObject("playButton");
                mainMenu.exitButton = new GameObject("exitButton");
                // The confirmation buttons start hidden, so only the play and exit buttons show at
                // first.
                mainMenu.confirmYesButton = Hidden(new GameObject("confirmYesButton"));
                mainMenu.confirmNoButton = Hidden(new GameObject("confirmNoButton"));
                break;
            case "menu2":
                menu2 levelMenu = new GameObject("menu2").AddComponent<menu2>();
                // Only the first page, right and play, shows at first; left and play2 start
                // hidden.
                levelMenu.left = Hidden(new GameObject("left"));
                levelMenu.right = new GameObject("right");
                levelMenu.play = new GameObject("play");
                levelMenu.play2 = Hidden(new GameObject("play2"));
                break;
            case "level1":
                Level1();
                break;
            case "level2":
                Level2();
                break;
        }
    }

    static void Level1()
    {
        // The 100-wide box centred at the origin spans x from -50 to 50, and its top at y 0.5 is
        // where the bottom of a one-unit body at y 1 lies.
        Solid("ground", 0, 0, "Block").GetComponent<BoxCollider>().size = new Vector3(100, 1, 1);
        // Only this level's spike carries the death script; the spike in Level2 has none.
        Solid("Spike", 10, 1, "Spike").AddComponent<death>();
        new GameObject("exitButton").AddComponent<exitlevel>();
        GameObject camera = new GameObject("camera");
        camera.transform.position = new Vector3(0, 1, -10);
        GameObject player = Body("player", 0, 1);
        platformer1 controls = player.AddComponent<platformer1>();
        controls.cb = player.transform;
        controls.cm = camera.transform;
        Body("speedRunner", -6, 1).AddComponent<speed1>();
        Body("forwardRunner", -4, 1).AddComponent<ForwardRunner>();
        Body("groundedRunner", -2, 1).AddComponent<GroundedRunner>();
    }

    static void Level2()
    {
        Solid("ground", 0, 0, "Block").GetComponent<BoxCollider>().size = new Vector3(100, 1, 1);
        Solid("Spike", 8, 1, "Spike");
        string[] triggers = { "pUFO", "pCUBE", "Money1", "Money2", "Money3", "SP0", "SP1", "end" };
        // Trigger i sits at x = 3 + 4i and y 2, so pUFO is at 3, Money1 at 11, SP0 at 23 and end
        // at 31. Each one has a BoxCollider, so Engine accepts contacts with it.
        for (int i = 0; i < triggers.Length; i++)
            Solid(triggers[i], 3 + 4 * i, 2, "Untagged");
        GameObject cube = Body("cube", 0, 1);
        GameObject ufo = Hidden(Body("ufo", 22, 2));
        GameObject camera = new GameObject("camera");
        // The camera is parented with worldPositionStays false before its position is set. The (0,
        // 1, -10) below is therefore stored as an offset of (0, 0, -10) from the cube at (0, 1),
        // and the camera moves with the cube.
        camera.transform.SetParent(cube.transform, false);
        camera.transform.position = new Vector3(0, 1, -10);
        CubePlayer cubeControls = cube.AddComponent<CubePlayer>();
        cubeControls.playerTransform = cube.transform;
        cubeControls.cameraTransform = camera.transform;
        UfoPlayer ufoControls = ufo.AddComponent<UfoPlayer>();
        ufoControls.playerTransform = ufo.transform;
        ufoControls.cameraTransform = camera.transform;

        counter forms = new GameObject("counter").AddComponent<counter>();
        forms.cube = cube;
        forms.ufoObject = ufo;
        forms.tcube = cube.transform;
        forms.tufo = ufo.transform;
        forms.mcamera = camera.transform;
        forms.bcube = new GameObject("cubeButtons");
        forms.bufo = Hidden(new GameObject("ufoButtons"));
        // The coins must be looked up after the loop above has made them; any earlier and Find
        // gives null.
        forms.moneyOne = Engine.Find("Money1");
        forms.moneyTwo = Engine.Find("Money2");
        forms.moneyThree = Engine.Find("Money3");
        // Both barriers are tagged Spike and start hidden.
        forms.spikeBarrier = Hidden(Solid("spikeBarrier", 24, 1, "Spike"));
        forms.spikeBarrierTwo = Hidden(Solid("spikeBarrierTwo", 26, 1, "Spike"));
    }

    static GameObject Hidden(GameObject gameObject)
    {
        gameObject.SetActive(false);
        return gameObject;
    }

    static GameObject Solid(string name, float x, float y, string tag)
    {
        GameObject solid = new GameObject(name);
        solid.tag = tag;
        solid.transform.position = new Vector3(x, y, 0);
        solid.AddComponent<BoxCollider>();
        return solid;
    }

    static GameObject Body(string name, float x, float y)
    {
        GameObject body = Solid(name, x, y, "Untagged");
        body.AddComponent<Rigidbody>();
        return body;
    }
}
