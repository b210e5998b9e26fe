using UnityEngine;
using Xunit;

// The stand-in's world is static, so every test stays in this one class, which xunit runs one test at a time.
public class GameTests
{
    [Fact]
    public void ButtonsLoadTheirScenesWhenTheFrameEnds()
    {
        Host.BuildScene = n => { };
        GameObject buttons = new GameObject("Buttons");
        Btn_Start start = buttons.AddComponent<Btn_Start>();
        HomePage home = buttons.AddComponent<HomePage>();
        foreach ((System.Action click, int scene) in new (System.Action, int)[] {
            (start.OnclickIntroduction, 1), (start.OnclickStart, 2), (start.OnclickSbuscription, 4),
            (start.OnclickMenu, 0), (start.OnclickAgain, 3), (home.Onclick, 0) })
        {
            click();
            Assert.NotEqual(scene, Host.scene);
            Host.Frame(0.02f);
            Assert.Equal(scene, Host.scene);
        }
    }
}
