/*
 * Keeps each layer's motion state as typed parameters plus the clip being played; the layer is
 * created and stored on its first access.
 */
using System.Collections.Generic;
using UnityEngine;

namespace DrateRio
{
public delegate void FinishedDelegate( FinishData data );

public class FinishData {
    public bool   Success;
    public string Error;
}

public enum ParamType { Clip, TransitionWeight, MaxOverlapTime }

// Each layer's state, made on the layer's first use.
public class MotionDatas {

    public class Layer {
        public Dictionary<ParamType, object> Params = new();
        public AnimationClip                 Playing;
    }

    public Dictionary<int, Layer> Layers = new();

    public Layer Get( int layer )
    {
        // On a missing key, the assignment expression both stores and returns the new Layer, so
        // later calls get that same instance.
        return Layers.TryGetValue( layer, out var state ) ? state : Layers[ layer ] = new Layer();
    }
}

public static class MotionCore {

    public static void SetParam( MotionDatas datas, int layer, ParamType type, object value )
    {
        datas.Get( layer ).Params[ type ] = value;
    }

    public static void Play( MotionDatas datas, int layer )
    {
        var state     = datas.Get( layer );
        // A missing Clip entry, or a value that isn't an AnimationClip, leaves Playing null
        // instead of throwing.
        state.Playing = state.Params.GetValueOrDefault( ParamType.Clip ) as AnimationClip;
    }
}

}
