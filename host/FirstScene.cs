// The start. The first scene is not written here (engine scenes aren't), so this builds its objects:
// the two logos at scale zero, the version marks and the application object with ApplicationScene;
// then it steps the stand-in engine's frames until level TitleCg has loaded. The log goes to the console.
using UnityEngine;

public static class FirstScene
{
    public static GameObject Build()
    {
        new GameObject("Libiigame").transform.localScale = Vector3.zero;
        new GameObject("Libiigame_1").transform.localScale = Vector3.zero;
        new GameObject("ReviewVersion");
        new GameObject("ChinaVersion");
        GameObject app = new GameObject("Application");
        app.AddComponent<ApplicationScene>();
        return app;
    }

    static int Main()
    {
        Build();
        for (int frame = 0; frame < 300 && Application.loadedLevelName != "TitleCg"; frame++)
            Engine.Frame();
        return Application.loadedLevelName == "TitleCg" ? 0 : 1;
    }
}
