/*
 * A field of a web form, known by its name.
 */
namespace ArticleSubmitter
{
    using System;

    public class FormField
    {
        public String Name { get; set; }
    }
}
