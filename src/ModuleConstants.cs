/*
 * Keeps fixed module identifiers as static Guid fields that code can compare module Ids against.
 */
using System;

namespace Common.DTO
{
    public class ModuleConstants
    {
        public static Guid PostUniqueImagesId = new Guid("771C1AAF-867D-41A9-9A42-8A507047A6F5");
        public static Guid InstagramAccountCreatorId = new Guid("FA725B47-5124-4D76-ACA8-AC140BB25D0C");
    }
}
