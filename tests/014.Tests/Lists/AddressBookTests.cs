/*
 * Exercises the address book services on a fresh company in each test, checking both the returned
 * objects and the rows in ABM_MASTER_CONTACT. NewPerson builds persons with empty contact ids, so
 * the save is what assigns one. A person linked to a company carries that company's contact id in
 * Company_Contact_ID.
 */
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.AB;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The Address Book jobs: persons and companies saved and got, contacts and groups added, the name check and
    /// the custom fields of companies and persons.
    /// </summary>
    public class AddressBookTests
    {
        /// <summary>
        /// Type 2 is paired with a person part here and Type 1 with a company part below; both ids
        /// start empty for the save to fill.
        /// </summary>
        private static ABContactFull NewPerson(string name, string sortAs)
        {
            return new ABContactFull
            {
                ABContact = new ABContact { Contact_ID = string.Empty, Type = 2 },
                ABPerson = new ABPerson { Contact_ID = string.Empty, Person_Name = name, Sort_As = sortAs, Send_Via = 1 }
            };
        }

        [Fact]
        public void A_person_of_a_company_is_saved_under_a_new_contact_id_and_named_after_the_company()
        {
            using (var company = new Company())
            {
                var contacts = company.Get<IABContactService>();
                ABContactFull acme = contacts.SaveCompany(new ABContactFull
                {
                    ABContact = new ABContact { Contact_ID = string.Empty, Type = 1 },
                    ABCompany = new ABCompany { Contact_ID = string.Empty, Company_Name = "Acme Supply", Sort_As = "Acme", Send_Via = 1 }
                });
                ABContactFull person = NewPerson("Ann Lee", "Lee, Ann");
                // Links the person to the saved company. The expected contact name then joins the
                // person's sort name with the company's sort name in parentheses.
                person.ABPerson.Company_Contact_ID = acme.ABContact.Contact_ID;

                ABContactFull saved = contacts.SavePerson(person);

                Assert.Equal("Lee, Ann (Acme)", contacts.Get(saved.ABContact.Contact_ID).ABContact.Contact_name);
                Assert.Equal("Ann Lee", saved.ABPerson.Person_Name);
                // Two rows are expected: one for the company and one for the person.
                Assert.Equal(2, company.Rows("ABM_MASTER_CONTACT").Length);
            }
        }

        [Fact]
        public void A_new_person_with_an_address_is_saved_and_read_back_with_it()
        {
            using (var company = new Company())
            {
                var contacts = company.Get<IABContactService>();
                ABContactFull person = NewPerson("Ann Lee", "Lee, Ann");
                // The address goes in with the person in the same SavePerson call and must come
                // back from Get.
                person.ABCompanyPersonAddress = new[] { new ABCompanyPersonAddress { Address_Type = 5, Address_1 = "1 Elm St", City = "Elm" } };

                ABContactFull saved = contacts.SavePerson(person);

                Assert.Equal("Elm", contacts.Get(saved.ABContact.Contact_ID).ABCompanyPersonAddress.Single().City);
            }
        }

        [Fact]
        public void A_person_given_an_id_other_than_the_contact_s_is_refused()
        {
            using (var company = new Company())
            {
                ABContactFull person = NewPerson("Ann Lee", "Lee, Ann");
                // A person id is set while the contact id stays empty; the save must be refused
                // and no contact row written.
                person.ABPerson.Contact_ID = "8919AAA8-1F7A-414D-B64E-16E90879BE8A";

                var error = Assert.Throws<ValidationException>(() => company.Get<IABContactService>().SavePerson(person));

                Assert.Contains("must match", error.Message);
                Assert.Empty(company.Rows("ABM_MASTER_CONTACT"));
            }
        }

        [Fact]
        public void Contacts_and_groups_are_added_and_a_near_name_is_a_duplicate()
        {
            using (var company = new Company())
            {
                var addressBook = company.Get<IABService>();
                addressBook.AddContactAsync(new ABContact { Contact_ID = "11111111-2222-3333-4444-555555555555", Contact_name = "Johnson", Type = 2 }).Wait();
                addressBook.AddGroupAsync(new ABGroup { PrimaryKey = new ABGroupKey { Contact_ID = "21111111-2222-3333-4444-555555555555" } }).Wait();
                var names = company.Get<IABNameVerificationService>();

                // A name one letter short of an existing one counts as a duplicate, while an
                // unrelated name does not.
                Assert.True(names.CheckNameForDuplicate("Jonson"));
                Assert.False(names.CheckNameForDuplicate("Jackson Ltd"));
                // The group is expected to add a contact row too, giving two in all.
                Assert.Equal(2, company.Rows("ABM_MASTER_CONTACT").Length);
            }
        }

        [Fact]
        public void Company_custom_fields_are_added_and_got_by_contact_key()
        {
            using (var company = new Company())
            {
                var customFields = company.Get<IABCompanyCustomFieldsService>();
                // The key is stored as a double under UDCCTID, yet Get is called with 5. The
                // person custom fields service must not see the company record.
                customFields.Add(new CustomFields { PrimaryKey = new Dictionary<string, object> { { "UDCCTID", 5.0 } } });

                Assert.NotNull(customFields.Get(5));
                Assert.Null(company.Get<IABPersonCustomFieldsService>().Get(5));
            }
        }
    }
}
