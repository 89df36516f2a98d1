// Stand-in for 2D Toolkit's sprite collection data (not the toolkit's code): an empty class, named
// only by tk2dRuntime.ISpriteCollectionForceBuild.
public class tk2dSpriteCollectionData
{
}
