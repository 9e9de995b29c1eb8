/*
 * Takes form field names as arguments and prints the field that Common.RankArrays chooses for a
 * few of Common's keyword lists.
 */
namespace RankFields
{
    using System;
    using System.Collections.Generic;
    using ArticleSubmitter;

    public static class Program
    {
        public static void Main(String[] args)
        {
            List<FormField> Fields = new List<FormField>();
            foreach (String Name in args)
                Fields.Add(new FormField { Name = Name });

            Show("UserName", Fields, Common.UserName);
            Show("Email", Fields, Common.Email);
            Show("Password", Fields, Common.Password);
            Show("ArticleTitle", Fields, Common.ArticleTitle);
            Show("ArticleBody", Fields, Common.ArticleBody);
        }

        static void Show(String List, List<FormField> Fields, String[] Keywords)
        {
            int Rank = Common.RankArrays(Fields, Keywords);
            Console.WriteLine(List + ": " + (Rank < 0 ? "none chosen" : Fields[Rank].Name));
        }
    }
}
