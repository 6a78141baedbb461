/*
 * Plays a two-second clip on layer 0, switches to a 1.5-second clip, then tries a null clip,
 * printing each report and the stored overlap time.
 */
#:project ../src/MotionPlayer.csproj
using DrateRio;
using UnityEngine;

var datas = new MotionDatas();
FinishedDelegate report = data => Console.WriteLine( data.Success ? "ok" : data.Error );

MotionPlayer.Play           ( datas, 0, new AnimationClip(){ length = 2f   }, report );
MotionPlayer.ChangeAnimation( datas, 0, new AnimationClip(){ length = 1.5f }, report );
MotionPlayer.ChangeAnimation( datas, 0, null, report );
Console.WriteLine( "overlap: " + datas.Layers[ 0 ].Params[ ParamType.MaxOverlapTime ] );
