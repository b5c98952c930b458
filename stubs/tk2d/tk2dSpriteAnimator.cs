// Stand-in for 2D Toolkit's tk2dSpriteAnimator and tk2dSpriteAnimationClip: Play plays the (placeholder,
// 1 s long) clip and then calls AnimationCompleted once.
using System;
using UnityEngine;

public class tk2dSpriteAnimationClip
{
	public float length = 1f;
}

public class tk2dSpriteAnimator : Behaviour
{
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public tk2dSpriteAnimationClip DefaultClip = new tk2dSpriteAnimationClip();
	float left = -1;

	internal bool Playing => left >= 0;

	public void Play()
	{
		left = DefaultClip.length;
	}

	internal override void Tick()
	{
		if (left < 0) return;
		left -= Engine.FrameTime;
		if (left > 0.0001f) return;
		left = -1;
		AnimationCompleted?.Invoke(this, DefaultClip);
	}
}
