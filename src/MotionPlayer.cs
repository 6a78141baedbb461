/*
 * Starts an AnimationClip on one layer of a MotionDatas by writing parameters through MotionCore,
 * then calling MotionCore.Play. Both methods reject a null clip and report the outcome through an
 * optional FinishedDelegate.
 */
using UnityEngine;

namespace DrateRio
{
public static class MotionPlayer {

    public static bool Play( MotionDatas datas, int layer, AnimationClip clip, FinishedDelegate finish = null )
    {

        // A null clip leaves the layer unchanged, and the callback, if given, receives Success
        // false.
        if ( clip == null )
        {
            if ( finish != null ){
                finish( new FinishData(){ Success = false, Error = "Clip is Null!" });
            }
            return false;
        }

        MotionCore.SetParam( datas, layer, ParamType.Clip, clip );           
        MotionCore.Play    ( datas, layer );

        // The callback runs synchronously right after MotionCore.Play returns, so Success true
        // only reports that Play was called.
        if ( finish != null ){
            finish( new FinishData(){ Success = true } );
        }

        return true;
    }

    public static bool ChangeAnimation( MotionDatas datas, int layer, AnimationClip clip, FinishedDelegate finish = null )
    {

        if ( clip == null )
        {
            if ( finish != null ){
                finish( new FinishData(){ Success = false, Error = "Clip is Null!" });
            }
            return false;
        }

        MotionCore.SetParam( datas, layer, ParamType.Clip           , clip );           
        // Unlike Play, the transition weight starts at zero and the overlap limit equals the clip
        // length, e.g. 1.5 seconds for a 1.5-second clip.
        MotionCore.SetParam( datas, layer, ParamType.TransitionWeight, 0f );
        MotionCore.SetParam( datas, layer, ParamType.MaxOverlapTime , clip.length );
        MotionCore.Play    ( datas, layer );

        if ( finish != null ){
            finish( new FinishData(){ Success = true } );
        }

        return true;
    }

}

}
