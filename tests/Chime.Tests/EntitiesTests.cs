/*
 * Checks that each association keeps both of its sides and its foreign key in step, whichever side
 * is changed. It also checks that a foreign key is frozen once its reference is assigned. Finally
 * it checks that the DataContext picks up entities reachable from one queued insert and turns an
 * edit of an attached entity into an update.
 */
using System.Data.Linq;
using System.Data.SqlClient;
using Chime.Entities;
using Xunit;

namespace Chime.Tests
{
    /// <summary>
    /// Runs the entities through LINQ to SQL's own DataContext over a connection that is never
    /// opened: nothing here reaches a database.
    /// </summary>
    public class EntitiesTests
    {
        private static DataContext NewContext()
        {
            // The string only needs to parse; nothing here opens the connection.
            return new DataContext(new SqlConnection("Data Source=unused;Initial Catalog=Chime;Integrated Security=True"));
        }

        [Fact]
        public void TextResourceIsTrackedAndJoinsItsLanguage()
        {
            var db = NewContext();
            var language = new Language { LanguagesID = 3 };
            var text = new TextResource { Name = "Default", AlertFooter = "" };

            text.Language = language;
            db.GetTable<TextResource>().InsertOnSubmit(text);

            Assert.Equal(3, text.LanguageID);
            Assert.Contains(text, language.TextResources);
            // GetChangeSet works from the queued inserts alone, without SubmitChanges.
            Assert.Contains(text, db.GetChangeSet().Inserts);

            var stored = new TextResource { TextResourcesID = 7, Name = "Stored", AlertFooter = "" };
            // Attach registers the entity as unchanged; the property change after it is what puts
            // it among the updates.
            db.GetTable<TextResource>().Attach(stored);
            stored.WelcomeMessage = "Hello";
            Assert.Contains(stored, db.GetChangeSet().Updates);
        }

        [Fact]
        public void LanguageSetsAndClearsItsTextResources()
        {
            var first = new Language { LanguagesID = 1 };
            var second = new Language { LanguagesID = 2 };
            var text = new TextResource();

            first.TextResources.Add(text);
            Assert.Same(first, text.Language);
            Assert.Equal(1, text.LanguageID);

            text.Language = second;
            // Moving the reference takes the resource out of the old language's set.
            Assert.Empty(first.TextResources);
            Assert.Contains(text, second.TextResources);
            Assert.Equal(2, text.LanguageID);

            second.TextResources.Remove(text);
            Assert.Null(text.Language);
            // With the reference cleared, the key falls back to 0, the int default.
            Assert.Equal(0, text.LanguageID);
        }

        [Fact]
        public void LanguageIDIsFrozenOnceTheLanguageIsSet()
        {
            var text = new TextResource { LanguageID = 4 };
            text.Language = new Language { LanguagesID = 5 };

            // Passes because the key setter returns early when the value is unchanged; only a
            // different value reaches the throw.
            text.LanguageID = 5;
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => text.LanguageID = 6);

            // A null reference still counts as assigned, so the key stays frozen.
            text.Language = null;
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => text.LanguageID = 6);
        }

        [Fact]
        public void QueueTextResourceServesItsQueues()
        {
            var db = NewContext();
            var texts = new QueueTextResource { QueueTextResourcesID = 9 };
            var queue = new Queue();
            var other = new Queue();

            texts.Queues.Add(queue);
            texts.Queues.Add(other);
            Assert.Same(texts, queue.QueueTextResource);
            Assert.Equal(9, queue.QueueTextResourcesID);

            // Removed before the insert is queued, so it is no longer reachable from texts and is
            // left out of the inserts.
            texts.Queues.Remove(other);
            Assert.Null(other.QueueTextResource);
            Assert.Null(other.QueueTextResourcesID);

            db.GetTable<QueueTextResource>().InsertOnSubmit(texts);
            var inserts = db.GetChangeSet().Inserts;
            // The queue is inserted though only texts was queued, since it is reached through the
            // Queues set.
            Assert.Contains(queue, inserts);
            Assert.DoesNotContain(other, inserts);
        }

        [Fact]
        public void QueueJoinsAndLeavesThroughItsReference()
        {
            var first = new QueueTextResource { QueueTextResourcesID = 1 };
            var second = new QueueTextResource { QueueTextResourcesID = 2 };
            // The initializer goes through the reference setter, so the key is frozen from here
            // on.
            var queue = new Queue { QueueTextResource = first };

            queue.QueueTextResource = second;
            Assert.Empty(first.Queues);
            Assert.Contains(queue, second.Queues);
            Assert.Equal(2, queue.QueueTextResourcesID);
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => queue.QueueTextResourcesID = 1);
        }

        [Fact]
        public void SuggestionVoteBelongsToItsSuggestion()
        {
            var suggestion = new Suggestion { SuggestionID = 12 };
            var vote = new SuggestionVote { IsUpVote = true };
            var other = new SuggestionVote();

            vote.Suggestion = suggestion;
            suggestion.SuggestionVotes.Add(other);

            Assert.Equal(12, vote.SuggestionID);
            Assert.Same(suggestion, other.Suggestion);
            // The set keeps joining order, whether a vote joined through its reference or through
            // the set.
            Assert.Equal(new[] { vote, other }, suggestion.SuggestionVotes);
            Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => vote.SuggestionID = 13);

            suggestion.SuggestionVotes.Remove(vote);
            Assert.Null(vote.Suggestion);
            // Removal clears the vote's reference and drops its key to the int default.
            Assert.Equal(0, vote.SuggestionID);
        }
    }
}
