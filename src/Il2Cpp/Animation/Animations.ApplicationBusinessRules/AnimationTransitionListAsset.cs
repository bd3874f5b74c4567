/*
 * Carries the animation names; the list starts out empty rather than null.
 */
using System.Collections.Generic;

namespace MELRERO.Animations.ApplicationBusinessRules;

public class AnimationTransitionListAsset
{
    // 动画名列表
    public List<string> AnimationTransitionList = new List<string>();
}
