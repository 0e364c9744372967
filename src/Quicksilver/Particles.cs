#region Using Directives

using System;
using System.Drawing;
using GTA;
using GTA.Math;
using GTA.Native;

#endregion

namespace QuickSilver
{
    /// <summary>
    ///     Provides easy to use particle effects; along with a high level system of wrapping assets &amp; modifiers.
    /// </summary>
    public static class Particles
    {
        /// <summary>
        ///     This is the default asset.
        /// </summary>
        public const string CoreFx = "core";

        /// <summary>
        ///     Starts a particle effect non looped at the given coords, using the given rotation and scale.
        /// </summary>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="position">The position to start the particle at.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFx
            StartParticleFxNonLoopedAtCoord(string asset, string name, Vector3 position, Vector3 rotation,
                float scale = 1.0f, bool xAxis = false, bool yAxis = false, bool zAxis = false)
        {
            SetAssetNextCall(asset);
            var handle = Function.Call<int>(Hash.START_PARTICLE_FX_NON_LOOPED_AT_COORD, name, position.X, position.Y,
                position.Z, rotation.X, rotation.Y, rotation.Z, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFx(handle, asset, name, position, rotation);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect non looped at the given coords, using the given rotation and scale.
        /// </summary>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="position">The position to start the particle at.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFx
            StartParticleFxNonLoopedAtCoord(string asset, string name, Vector3 position, Vector3 rotation, Color color,
                float alpha, float scale = 1.0f, bool xAxis = false, bool yAxis = false, bool zAxis = false)
        {
            SetAssetNextCall(asset);
            Function.Call(Hash.SET_PARTICLE_FX_NON_LOOPED_COLOUR, color.R / 255f, color.G / 255f, color.B / 255f);
            Function.Call(Hash.SET_PARTICLE_FX_NON_LOOPED_ALPHA, alpha);
            var handle = Function.Call<int>(Hash.START_PARTICLE_FX_NON_LOOPED_AT_COORD, name, position.X, position.Y,
                position.Z, rotation.X, rotation.Y, rotation.Z, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFx(handle, asset, name, position, rotation, color, alpha);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect non looped on a ped's bone, using the given rotation and scale.
        /// </summary>
        /// <param name="ped">The ped to attach to.</param>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="bone">The ped's bone to attach to.</param>
        /// <param name="offset">An offset relative to the bone.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFx StartParticleFxNonLoopedOnBone(this Ped ped, string asset, string name, Bone bone,
            Vector3 offset, Vector3 rotation, float scale = 1.0f, bool xAxis = false, bool yAxis = false,
            bool zAxis = false)
        {
            var boneIndex = ped.GetBoneIndex(bone);
            SetAssetNextCall(asset);
            var handle = Function.Call<int>(Hash.START_PARTICLE_FX_NON_LOOPED_ON_PED_BONE, name, ped.Handle, offset.X,
                offset.Y, offset.Z, rotation.X, rotation.Y, rotation.Z, boneIndex, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFx(handle, asset, name, offset, rotation);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect non looped on a ped's bone, using the given rotation and scale.
        /// </summary>
        /// <param name="ped">The ped to attach to.</param>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="bone">The ped's bone to attach to.</param>
        /// <param name="offset">An offset relative to the bone.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFx StartParticleFxNonLoopedOnBone(this Ped ped, string asset, string name, Bone bone,
            Vector3 offset, Vector3 rotation, Color color, float alpha, float scale = 1.0f, bool xAxis = false,
            bool yAxis = false, bool zAxis = false)
        {
            SetAssetNextCall(asset);
            var boneIndex = ped.GetBoneIndex(bone);
            Function.Call(Hash.SET_PARTICLE_FX_NON_LOOPED_COLOUR, color.R / 255f, color.G / 255f, color.B / 255f);
            Function.Call(Hash.SET_PARTICLE_FX_NON_LOOPED_ALPHA, alpha);
            var handle = Function.Call<int>(Hash.START_PARTICLE_FX_NON_LOOPED_ON_PED_BONE, name, ped.Handle, offset.X,
                offset.Y, offset.Z, rotation.X, rotation.Y, rotation.Z, boneIndex, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFx(handle, asset, name, offset, rotation, color, alpha);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect non looped on an entity, using the given rotation and scale.
        /// </summary>
        /// <param name="entity">The entity to attach to.</param>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="offset">An offset relative to the entity.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFx StartParticleNonLooped(this Entity entity, string asset, string name, Vector3 offset,
            Vector3 rotation, float scale = 1.0f, bool xAxis = false, bool yAxis = false, bool zAxis = false)
        {
            SetAssetNextCall(asset);
            var handle = Function.Call<int>(Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY, name, entity.Handle, offset.X,
                offset.Y, offset.Z, rotation.X, rotation.Y, rotation.Z, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFx(handle, asset, name, offset, rotation);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect non looped on an entity, using the given rotation and scale.
        /// </summary>
        /// <param name="entity">The entity to attach to.</param>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="offset">An offset relative to the entity.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFx StartParticleNonLooped(this Entity entity, string asset, string name, Vector3 offset,
            Vector3 rotation, Color color, float alpha, float scale = 1.0f, bool xAxis = false, bool yAxis = false,
            bool zAxis = false)
        {
            SetAssetNextCall(asset);
            Function.Call(Hash.SET_PARTICLE_FX_NON_LOOPED_COLOUR, color.R / 255f, color.G / 255f, color.B / 255f);
            Function.Call(Hash.SET_PARTICLE_FX_NON_LOOPED_ALPHA, alpha);
            var handle = Function.Call<int>(Hash.START_PARTICLE_FX_NON_LOOPED_ON_ENTITY, name, entity.Handle, offset.X,
                offset.Y, offset.Z, rotation.X, rotation.Y, rotation.Z, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFx(handle, asset, name, offset, rotation, color, alpha);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect looped at the given coords, using the given rotation and scale.
        /// </summary>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="position">The position to start the particle at.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFxLooped
            StartParticleFxLoopedAtCoord(string asset, string name, Vector3 position, Vector3 rotation, float scale,
                bool xAxis = false, bool yAxis = false, bool zAxis = false)
        {
            SetAssetNextCall(asset);
            var handle =
                Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_AT_COORD, name, position.X, position.Y,
                    position.Z, rotation.X, rotation.Y, rotation.Z, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFxLooped(handle, asset, name, position, rotation);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect looped on a ped's bone, using the given rotation and scale.
        /// </summary>
        /// <param name="ped">The ped to attach to.</param>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="bone">The ped's bone to attach to.</param>
        /// <param name="offset">An offset relative to the bone.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFxLooped StartParticleFxLoopedOnBone(this Ped ped, string asset, string name, Bone bone,
            Vector3 offset, Vector3 rotation, float scale = 1.0f, bool xAxis = false, bool yAxis = false,
            bool zAxis = false)
        {
            SetAssetNextCall(asset);
            var boneIndex = ped.GetBoneIndex(bone);
            var handle =
                Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_ON_PED_BONE, name, ped.Handle, offset.X,
                    offset.Y, offset.Z, rotation.X, rotation.Y, rotation.Z, boneIndex, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFxLooped(handle, asset, name, offset, rotation);

            return particle;
        }

        /// <summary>
        ///     Starts a particle effect looped on an entity's bone, using the given rotation and scale.
        /// </summary>
        /// <param name="entity">The entity to attach to.</param>
        /// <param name="asset">The particle asset file. IE 'scr_rcbarry1'</param>
        /// <param name="name">The particle effect name. IE 'scr_alien_charging'</param>
        /// <param name="bone">The entity's bone to attach to.</param>
        /// <param name="offset">An offset relative to the bone.</param>
        /// <param name="rotation">The rotation of the particle.</param>
        /// <param name="scale">The scale multipler used in determining the size of the particle.</param>
        /// <param name="xAxis">Should match the particle scale to the entity's x axis?</param>
        /// <param name="yAxis">Should match the particle scale to the entity's y axis?</param>
        /// <param name="zAxis">Should match the particle scale to the entity's z axis?</param>
        /// <returns>Returns the handle to the particle.</returns>
        public static ParticleFxLooped StartParticleFxLoopedOnBone(this Entity entity, string asset, string name,
            string bone, Vector3 offset, Vector3 rotation, float scale = 1.0f, bool xAxis = false, bool yAxis = false,
            bool zAxis = false)
        {
            SetAssetNextCall(asset);
            var boneIndex = entity.GetBoneIndex(bone);
            var handle =
                Function.Call<int>(Hash._START_PARTICLE_FX_LOOPED_ON_ENTITY_BONE, name, entity.Handle, offset.X,
                    offset.Y, offset.Z, rotation.X, rotation.Y, rotation.Z, boneIndex, scale, xAxis, yAxis, zAxis);
            var particle = new ParticleFxLooped(handle, asset, name, offset, rotation);

            return particle;
        }

        private static void SetAssetNextCall(string asset)
        {
            if (asset != CoreFx)
            {
                Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, asset);
                var endTime = DateTime.Now + new TimeSpan(0, 0, 0, 0, 500);
                while (!Function.Call<bool>(Hash.HAS_NAMED_PTFX_ASSET_LOADED, asset) && DateTime.Now < endTime)
                    Script.Yield();
            }

            Function.Call(Hash._SET_PTFX_ASSET_NEXT_CALL, asset);
        }
    }
}
