/*
 * Checks that a null clip fails without creating a layer, that a real clip becomes the layer's
 * Playing clip, and that each call reports once.
 */
#:package xunit.v3@4.0.3
#:project ../src/MotionPlayer.csproj
using DrateRio;
using UnityEngine;
using Xunit;

public class MotionPlayerTests {
    readonly MotionDatas      datas = new();
    /// <summary>
    /// The tests pass List.Add as the FinishedDelegate, so reports are recorded in call order for
    /// ReportedOnce.
    /// </summary>
    readonly List<FinishData> calls = new();

    [Fact]
    public void Play()
    {
        var clip = new AnimationClip();
        Assert.False( MotionPlayer.Play( datas, 2, null, calls.Add ) );
        Assert.Empty( datas.Layers );
        Assert.True ( MotionPlayer.Play( datas, 2, clip, calls.Add ) );
        Assert.Same ( clip, datas.Layers[ 2 ].Playing );
        ReportedOnce();
    }

    [Fact]
    public void ChangeAnimation()
    {
        var next = new AnimationClip(){ length = 1.5f };
        Assert.False( MotionPlayer.ChangeAnimation( datas, 1, null, calls.Add ) );
        Assert.Empty( datas.Layers );
        // No callback here, so only the two checked calls appear in calls.
        MotionPlayer.Play( datas, 1, new AnimationClip() );
        Assert.True ( MotionPlayer.ChangeAnimation( datas, 1, next, calls.Add ) );
        var layer = datas.Layers[ 1 ];
        Assert.Same ( next, layer.Playing );
        // After a change, the weight should reset to zero and the overlap time should equal the
        // new clip's 1.5 length.
        Assert.Equal( 0f  , layer.Params[ ParamType.TransitionWeight ] );
        Assert.Equal( 1.5f, layer.Params[ ParamType.MaxOverlapTime   ] );
        ReportedOnce();
    }

    // One report a call: the null clip's failure, then the success.
    void ReportedOnce()
    {
        Assert.Equal( [ false, true ], calls.Select( call => call.Success ) );
        Assert.Equal( "Clip is Null!", calls[ 0 ].Error );
    }
}
