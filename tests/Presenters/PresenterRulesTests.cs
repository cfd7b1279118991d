/*
 * Checks presenter helper rules without a database. It covers counting a person's age from a birth
 * date, both directly and from an encrypted "yyyy-MM-dd" text. It checks that a full name is
 * encrypted word by word and decrypts back. It also checks how BasePresenter.GenerateXDocument
 * maps each row of an answers table to a "Respuestas" element.
 */
using System;
using System.Data;
using System.Linq;
using DORBETRA.Elrerio.Model;
using DORBETRA.Olympus.Presenters;
using DORBETRA.Olympus.Presenters.Utils;
using Xunit;

namespace Tests.Presenters
{
    public class PresenterRulesTests
    {
        [Theory]
        [InlineData(-1, 30)]
        [InlineData(0, 30)]
        [InlineData(1, 29)]
        public void GetYears_counts_a_year_only_once_the_birthday_has_come(int daysFromToday, int expected)
        {
            // The birth date is exactly 30 years back, then shifted: -1 puts the birthday
            // yesterday (30), +1 puts it tomorrow (still 29).
            DateTime birthdate = DateTime.Today.AddYears(-30).AddDays(daysFromToday);
            Assert.Equal(expected, PresenterUtils.GetYears(birthdate));
        }

        [Theory]
        [InlineData(-1, 30)]
        [InlineData(0, 30)]
        [InlineData(1, 29)]
        public void GetAge_reads_the_encrypted_birthday(int daysFromToday, int expected)
        {
            // The same dates as above, written as text and encrypted with ModelBase.sEncrypt
            // before GetAge reads them.
            string birthday = DateTime.Today.AddYears(-30).AddDays(daysFromToday).ToString("yyyy-MM-dd");
            Assert.Equal(expected, new PresenterUtils().GetAge(ModelBase.sEncrypt(birthday)));
        }

        [Fact]
        public void Full_name_is_encrypted_and_decrypted_word_by_word()
        {
            var utils = new PresenterUtils();
            string encrypted = utils.GetEncryptFullName("Ana Maria Lopez");
            // Three words give three space-separated encrypted parts.
            Assert.Equal(3, encrypted.Split(' ').Length);
            Assert.Equal("Ana Maria Lopez", utils.GetDecryptFullName(encrypted));
        }

        [Fact]
        public void Answers_become_one_element_each_with_empty_cells_blank_and_decimal_points()
        {
            var table = new DataTable();
            foreach (var name in new[] { "n", "exam", "question", "answer", "mas", "menos", "alpha", "seleccion", "numero" })
                table.Columns.Add(name);
            // The "menos" cell is empty and "numero" holds a comma decimal, "3,5".
            table.Rows.Add("0", "7", "11", "21", "1", "", "", "", "3,5");
            var answer = new BasePresenter().GenerateXDocument(table).Root.Elements("Respuestas").Single();
            Assert.Equal("7", (string)answer.Attribute("id_examen_persona"));
            Assert.Equal("21", (string)answer.Attribute("id_respuestas_prueba"));
            Assert.Equal("", (string)answer.Attribute("resp_menos"));
            Assert.Equal("3.5", (string)answer.Attribute("resp_numero"));
        }
    }
}
