/*
 * Checks each Layers getter against its three static switches: with all off they return the
 * default mask, default name and visibility-obstructor name, and with all on they return the
 * bullet and dynamic-occlusion layers.
 */
using Selvovan.Standoff.Core;
using Xunit;

public class LayersTests
{
    [Fact]
    public void SwitchesPickDedicatedLayersOrDefaults()
    {
        Assert.Equal(Layers.DefaultLayerMask, Layers.GetBulletOrDefaultLayerMask());
        Assert.Equal(Layers.DefaultLayerMask, Layers.GetDynamicOcclusionOrDefaultMask());
        Assert.Equal(Layers.DefaultLayerName, Layers.GetBulletOrDefaultLayerName());
        Assert.Equal(Layers.DefaultLayerName, Layers.GetDynamicOcclusionOrDefaultLayerName());
        Assert.Equal(Layers.VisibilityObstructorLayerName, Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());

        // The switches are static and shared by every test, so the finally block turns them back
        // off even when an assertion fails.
        Layers.UseBulletLayer = Layers.UseDynamicOcclusionLayer = Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = true;
        try
        {
            Assert.Equal(Layers.BulletLayerMask, Layers.GetBulletOrDefaultLayerMask());
            // The mask is a single bit shifted by the layer index, so an index of 3 would give 8.
            Assert.Equal(1 << Layers.DynamicOcclusion, Layers.GetDynamicOcclusionOrDefaultMask());
            Assert.Equal("BulletLayer", Layers.GetBulletOrDefaultLayerName());
            Assert.Equal("DynamicOcclusion", Layers.GetDynamicOcclusionOrDefaultLayerName());
            // With the third switch on, this getter returns the dynamic-occlusion name instead of
            // VisibilityObstructorLayerName.
            Assert.Equal("DynamicOcclusion", Layers.GetVisibilityObstructorOrDynamicOcclusionLayerName());
        }
        finally
        {
            Layers.UseBulletLayer = Layers.UseDynamicOcclusionLayer = Layers.UseDynamicOcclusionLayerAsVisibilityObstructorLayer = false;
        }
    }
}
