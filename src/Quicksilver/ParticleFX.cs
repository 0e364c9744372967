/*
 * Wraps a particle effect handle together with the asset, name, position and rotation it was
 * created with. The base class keeps color and alpha as read-only values set by its constructor.
 * The looped subclass hides them with write-only setters that send the values straight to the
 * natives, and adds the other looped-effect controls. Setting these never updates the stored base
 * values, and the looped constructor leaves them at their defaults.
 */
using GTA.Math;
using GTA.Native;
using System.Drawing;

namespace QuickSilver
{
    public class ParticleFx
    {
        public int Handle { get; }
        public string Asset { get; }
        public string Name { get; }
        public Vector3 Position { get; }
        public Vector3 Rotation { get; }
        public Color BaseColor { get; }
        public float Alpha { get; }

        public ParticleFx(int handle, string asset, string name, Vector3 position, Vector3 rotation)
        {
            Handle = handle;
            Asset = asset;
            Name = name;
            Position = position;
            Rotation = rotation;
        }

        public ParticleFx(int handle, string asset, string name, Vector3 position, Vector3 rotation, Color color,
            float alpha) : this(handle, asset, name, position, rotation)
        {
            BaseColor = color;
            Alpha = alpha;
        }

        public virtual void Remove(bool p1 = true)
        {
            unsafe
            {
                Function.Call(Hash.REMOVE_PARTICLE_FX, Handle, p1);
            }
        }
    }
    
    public class ParticleFxLooped : ParticleFx
    {
        public ParticleFxLooped(int handle, string asset, string name, Vector3 position, Vector3 rotation) : base(handle, asset, name, position, rotation)
        {
        }

        /// <summary>
        /// Bytes from 0 to 255 become fractions from 0 to 1: R 255 becomes 1.0 and 128 becomes
        /// about 0.502; the color's alpha byte is ignored.
        /// </summary>
        public new Color BaseColor
        {
            set
            {
                unsafe
                {
                    Function.Call(Hash.SET_PARTICLE_FX_LOOPED_COLOUR, Handle, value.R / 255f, value.G / 255f, value.B / 255f);
                }
            }
        }

        /// <summary>
        /// Read through a ParticleFx reference, the base Alpha is still returned, which is the
        /// default here.
        /// </summary>
        public new float Alpha
        {
            set
            {
                unsafe
                {
                    Function.Call(Hash.SET_PARTICLE_FX_LOOPED_ALPHA, Handle, value);
                }
            }
        }

        public float Scale
        {
            set
            {
                unsafe
                {
                    Function.Call(Hash.SET_PARTICLE_FX_LOOPED_SCALE, Handle, value);
                }
            }
        }

        public float Range
        {
            set
            {
                unsafe
                {
                    Function.Call(Hash.SET_PARTICLE_FX_LOOPED_RANGE, Handle, value);
                }
            }
        }

        public void SetEvolution(string evolutionParam, float value)
        {
            unsafe
            {
                Function.Call(Hash.SET_PARTICLE_FX_LOOPED_EVOLUTION, Handle, evolutionParam, value, 0);
            }
        }

        public bool Exists()
        {
            unsafe
            {
                return Function.Call<bool>(Hash.DOES_PARTICLE_FX_LOOPED_EXIST, Handle);
            }
        }
        
        public void Stop(bool p1 = true)
        {
            unsafe
            {
                Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, Handle, p1);
            }
        }
    }
}
