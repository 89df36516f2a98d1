using UnityEngine;

namespace tk2dRuntime
{
	/// <summary>
	/// Implemented by builders that must rebuild when a sprite collection changes.
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		// Indicates whether the builder uses the specified sprite collection
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		
		// Force reference data to be rebuilt.
		void ForceBuild();
	}
}
