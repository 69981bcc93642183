/*
 * Central table of Unity layer indices, their bitmasks and layer names, plus three public static
 * switches that the getters read on every call to choose a layer or fall back. A switch changed at
 * runtime affects only later getter calls; masks or names already fetched keep the old layer.
 */
using UnityEngine;

namespace Selvovan.Standoff.Core
{
    public class Layers
    {
        public const int Default = 0;

        public const int IgnoreRaycast = 2;

        public const int Water = 4;

        public const int LevelZone = 7;

        public const int Fps = 8;

        public const int CharacterControllerTrigger = 9;

        public const int Weapon = 10;

        public const int Character = 11;

        public const int Player = 12;

        public const int BulletLayer = 14;

        public const int DynamicOcclusion = 15;

        public const int CustomGameComponent = 16;

        public const int InventoryInspect = 17;

        public const int BulletTraceCameraTrigger = 19;

        public const int EnvironmentalSoundZoneLayer = 20;

        public const int EnvironmentalSoundTriggerLayer = 21;

        public const int Grenade = 22;

        public const int DecalsLayer = 23;

        public const int VisibilityObstrucor = 24;

        public const int GrenadeDynamicCollision = 25;

        public const int MainCameraPostProcessLayer = 26;

        public const int FPSCameraPostProcessLayer = 27;

        public const int ReverberationZone = 28;

        public const int SantaHatLayer = 30;

        /// <summary>
        /// Shares index 30 with SantaHatLayer, so ColliderCheatDetectionLayerMask (1 &lt;&lt; 30)
        /// also selects objects on that layer.
        /// </summary>
        public const int ColliderCheatDetectionLayer = 30;

        public const int CharmSimulation = 31;

        public const string DefaultLayerName = "Default";

        public const string WaterLayerName = "Water";

        public const string PlayerHitboxName = "PlayerHitbox";

        public const string PlayerHitTriggerName = "PlayerHitTrigger";

        public const string VisibilityObstructorLayerName = "VisibilityObstructor";

        /// <summary>
        /// Each mask is 1 &lt;&lt; its layer index, e.g. BulletLayer 14 gives 1 &lt;&lt; 14 =
        /// 16384, so a mask must change together with its index.
        /// </summary>
        public const int BulletLayerMask = 16384;

        public const int GrenadeLayerMask = 4194304;

        public const int WaterLayerMask = 16;

        public const int LevelZoneLayerMask = 128;

        public const int FpsLayerMask = 256;

        public const int DefaultLayerMask = 1;

        public const int DecalsLayerMask = 8388608;

        public const int BulletTraceCameraTriggerMask = 524288;

        public const int ColliderCheatDetectionLayerMask = 1073741824;

        public const int ReverberationZoneMask = 268435456;

        private const string BulletLayerName = "BulletLayer";

        private const string DynamicOcclusionLayerName = "DynamicOcclusion";

        /// <summary>
        /// Equals 1 &lt;&lt; 15, matching DynamicOcclusion; being private, it is reached only
        /// through GetDynamicOcclusionOrDefaultMask.
        /// </summary>
        private const int DynamicOcclusionMask = 32768;

        /// <summary>
        /// When false, GetBulletOrDefaultLayerMask and GetBulletOrDefaultLayerName return the
        /// Default layer (mask 1, name "Default") instead of the bullet layer.
        /// </summary>
        public static bool UseBulletLayer;

        /// <summary>
        /// When false, the dynamic-occlusion getters fall back to Default (mask 1, name "Default").
        /// </summary>
        public static bool UseDynamicOcclusionLayer;

        /// <summary>
        /// Read only by GetVisibilityObstructorOrDynamicOcclusionLayerName and independent of
        /// UseDynamicOcclusionLayer.
        /// </summary>
        public static bool UseDynamicOcclusionLayerAsVisibilityObstructorLayer;

        public static int GetBulletOrDefaultLayerMask()
        {
            return UseBulletLayer ? BulletLayerMask : DefaultLayerMask;
        }

        public static int GetDynamicOcclusionOrDefaultMask()
        {
            return UseDynamicOcclusionLayer ? DynamicOcclusionMask : DefaultLayerMask;
        }

        public static string GetBulletOrDefaultLayerName()
        {
            return UseBulletLayer ? BulletLayerName : DefaultLayerName;
        }

        public static string GetDynamicOcclusionOrDefaultLayerName()
        {
            return UseDynamicOcclusionLayer ? DynamicOcclusionLayerName : DefaultLayerName;
        }

        /// <summary>
        /// Unlike the other getters, this one never falls back to Default; it picks between two
        /// non-default names.
        /// </summary>
        public static string GetVisibilityObstructorOrDynamicOcclusionLayerName()
        {
            return UseDynamicOcclusionLayerAsVisibilityObstructorLayer ? DynamicOcclusionLayerName : VisibilityObstructorLayerName;
        }

        static Layers()
        {
        }
    }
}
