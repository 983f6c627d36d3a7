/*
 * Tests MISLib's data layer and the ACHDirect settlement data layer by writing rows and reading
 * them back through the layer's own query methods, comparing the fields one assertion at a time.
 * Each database test opens a new TestDatabase and disposes it at the end, so no test sees
 * another's rows. NewMember is the helper most tests use to set up the members they need. Where
 * the layer has no insert for a table, the rows are written with raw SQL through db.Execute or an
 * AdsCommand. The last test uses no database: it sends a card sale and checks that the reply is a
 * decline that echoes back the request's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Advantage.Data.Provider;
using MISLib;
using MISLib.Billing.ACHDirect;
using DataLayer = MISLib.DataLayer;
using MISLib.Objects;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The jobs of MISLib's data layer that the program uses, each on a new database made from
    /// NewDB.xml.
    /// </summary>
    public class DataLayerTests
    {
        private static Member NewMember(DataLayer dl, int number, string first, string last)
        {
            Member member = new Member
            {
                MemberNumber = number,
                FirstName = first,
                LastName = last,
                EmailAddress = first.ToLower() + "@example.org",
                Status = "ACTIVE",
                StartDate = DateTime.Today,
                StartTime = DateTime.Now,
                BirthDay = new DateTime(1980, 5, 17)
            };
            dl.InsertMember(member);
            return member;
        }

        [Fact]
        public void A_member_inserted_is_read_back_by_id_and_by_number()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                Member first = NewMember(dl, 1001, "Ann", "Lee");
                Member second = NewMember(dl, 1002, "Bob", "Ray");

                // Two inserts must get two different keys; otherwise every lookup by MemId below
                // would be ambiguous.
                Assert.NotEqual(first.MemId, second.MemId);
                Member read = dl.GetMemberById(second.MemId);
                // The four fields go into arrays so that one assertion reports every field that
                // differs.
                Assert.Equal(new object[] { 1002, "Bob", "Ray", "bob@example.org" },
                             new object[] { read.MemberNumber, read.FirstName, read.LastName, read.EmailAddress });
                // The lookup by member user id searches on MemberNumber (1001), not on MemId.
                Assert.Equal(first.MemId, dl.GetMemberByMemberUserId(1001).MemId);
                Assert.True(dl.MemberExistsByUserId(1001));
                // An id past every inserted one gives null rather than throwing.
                Assert.Null(dl.GetMemberById(second.MemId + 100));
            }
        }

        [Fact]
        public void A_member_signed_in_by_the_hour_is_listed_until_signed_out()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                Member member = NewMember(dl, 2001, "Cid", "Moe");
                // The sign-in is ten minutes old and expires two hours after it, so it is still
                // live when the list is read.
                DateTime signedIn = DateTime.Now.AddMinutes(-10);
                dl.InsertSignedInHourly(new HourlySignIn { MemberId = member.MemId, SignInDate = signedIn, Expires = signedIn.AddHours(2) });
                dl.InsertSignIn(new SignIn { MemId = member.MemId, SignInDate = DateTime.Today, SignInTime = DateTime.Now, SignInRate = 0 });

                HourlySignIn listed = Assert.Single(dl.GetSignedInHourly());
                // MemberFirstMiddleLast is "Cid Moe", with a single space, because this member has
                // no middle name; SignOutDate stays null until sign-out.
                Assert.Equal(new object[] { member.MemId, 2001, "Cid Moe", null },
                             new object[] { listed.MemberId, listed.MemberUserId, listed.MemberFirstMiddleLast, listed.SignOutDate });
                // The times are compared as "g" strings, which keep the minute and drop the
                // seconds, so a stored time that lost its seconds still matches.
                Assert.Equal(signedIn.AddHours(2).ToString("g"), listed.Expires.ToString("g"));
                Assert.Equal("IN", listed.Status);

                // Signing out the entry that was listed removes it from the list of members signed
                // in by the hour.
                dl.SignHourlyOut(listed);
                Assert.Empty(dl.GetSignedInHourly());
            }
        }

        [Fact]
        public void Payments_recorded_on_an_invoice_add_up_to_what_is_paid()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                Member member = NewMember(dl, 3001, "Dee", "Fox");
                // InsertPurchaseHeader returns the header with its PurchaseId set, and both
                // payments below hang on that id.
                PurchaseHeader invoice = dl.InsertPurchaseHeader(new PurchaseHeader
                {
                    MemberId = member.MemId, PurchaseDate = DateTime.Today, Gross = 100, Tax = 8, Net = 108, PrimaryPayment = "CASH"
                });
                dl.InsertPayment(new Payment { PurchaseId = invoice.PurchaseId, PaymentType = "CASH", Amount = 50, PaymentDate = DateTime.Today.AddDays(-1), UserInfo = "ADMIN" });
                Payment card = new Payment { PurchaseId = invoice.PurchaseId, PaymentType = "CREDIT", Amount = 25.5, PaymentDate = DateTime.Today, UserInfo = "ADMIN", ApprovalCode = "AP1", TransactionId = "TR1" };
                dl.InsertPayment(card);

                InvoicePayments payments = dl.GetInvoicePaymentsByPurchaseId(invoice.PurchaseId);
                // The cash payment was inserted first and is dated a day earlier; it is expected
                // first.
                Assert.Equal(new[] { "CASH", "CREDIT" }, payments.Select(p => p.PaymentType));
                // 50 + 25.5 = 75.5, compared to two decimals.
                Assert.Equal(75.5, payments.TotalPaid, 2);
                // InsertPayment is expected to set Id on the card payment object passed to it.
                Assert.Equal(card.Id, payments[1].Id);

                PurchaseHeader read = dl.GetPurchaseHeaderById(invoice.PurchaseId);
                // Paid is set by hand from the payments' total; the layer does not do this on its
                // own here.
                read.Paid = payments.TotalPaid;
                dl.UpdatePurchaseHeader(read);
                // Balance follows Net, not Gross: 108 - 75.5 = 32.5, where Gross would give 24.5.
                Assert.Equal(32.5, dl.GetPurchaseHeaderById(invoice.PurchaseId).Balance, 2);
            }
        }

        [Fact]
        public void A_member_billed_by_card_shows_in_the_billing_summary()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                using (AdsConnection conn = db.Open())
                {
                    // The GOLD plan and its single monthly rate of 39.95 are written with raw SQL;
                    // the detail row's parent is the header id just generated, read from
                    // LastAutoinc.
                    AdsCommand header = new AdsCommand("INSERT INTO MembershipsHeader (MembershipType, Membership_Description) VALUES (:type, :name)", conn);
                    header.Parameters.Add(new AdsParameter("type", "MONTHLY"));
                    header.Parameters.Add(new AdsParameter("name", "GOLD"));
                    header.ExecuteNonQuery();
                    AdsCommand detail = new AdsCommand("INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity) VALUES (:parent, :desc, :rate, :span, 1)", conn);
                    detail.Parameters.Add(new AdsParameter("parent", header.LastAutoinc));
                    detail.Parameters.Add(new AdsParameter("desc", "Gold monthly"));
                    detail.Parameters.Add(new AdsParameter("rate", 39.95));
                    detail.Parameters.Add(new AdsParameter("span", "MONTH"));
                    detail.ExecuteNonQuery();
                }
                Member member = NewMember(dl, 4001, "Eve", "Hart");
                Member unbilled = NewMember(dl, 4002, "Flo", "Ng");
                DateTime expires = DateTime.Today.AddDays(20);
                dl.InsertMemberMembership(new MemberMembership { MemberId = member.MemId, Membership = "GOLD", Expires = expires, PriceMemberShip = 39.95 });
                dl.InsertMemberMembership(new MemberMembership { MemberId = unbilled.MemId, Membership = "GOLD", Expires = expires });
                MemberCreditCardAccount card = new MemberCreditCardAccount(member.MemId) { PaymentToken = "TOKEN-4001", FirstName = "Eve", LastName = "Hart" };
                dl.InsertMemberCreditCardType(card);
                // The only rate is the detail row inserted above.
                MembershipRate rate = Assert.Single(dl.GetMembershipRates());
                dl.InsertMemberBilling(new MemberBilling { MemberId = member.MemId, BillType = 1, CreditCardAccount = card, Rate = rate });
                // Twelve payments remain, and 12 × 39.95 = 479.4.
                dl.InsertMemberContract(new MemberContract { MemberId = member.MemId, StartDate = DateTime.Today, EndDate = DateTime.Today.AddYears(1), Remaining = 12, Balance = 479.4 });

                MemberBillingSummary summary = Assert.Single(dl.GetMemberBillingSummaries());
                Assert.Equal(new object[] { 4001, "Eve Hart", "TOKEN-4001", "GOLD", "Gold monthly", 12 },
                             new object[] { summary.MemberId, summary.MemberName, summary.PaymentToken, summary.Membership, summary.Description, summary.Remaining });
                Assert.Equal(39.95, summary.MembershipRate, 2);
                // The bill date is the membership's Expires date, twenty days from today.
                Assert.Equal((DateTime?)expires, summary.BillDate);
                Assert.Equal((DateTime?)DateTime.Today.AddYears(1), summary.ContractEnd);
            }
        }

        [Fact]
        public void Settlement_lines_of_the_processors_file_are_parsed_and_stored()
        {
            // Lines of the processor's settlement file as FTP.GetSettleMents hands them on: comma
            // separated, E for a checking account and C for a card, the date as yyyyMMdd and the
            // member's id in the external customer id.
            Settlement eft = new Settlement { SettleMentText = "E,S,A01,TRACE-E1,AUTH-E1,20261212,D,C,Ann Lee,123456789,000111,25.00,0,Dues,5001,INV1,1|2|3,,1 Main St,,Town,ST,12345,US,5551234,ann@example.org,R,W" };
            Settlement card = new Settlement { SettleMentText = "C,D,U02,TRACE-C1,AUTH-C1,20261211,Ann Lee,VISA,4111,12,29,10.50,0,5001,INV2,,,1 Main St,,Town,ST,12345,US,5551234,ann@example.org,R,W" };
            // The fields are parsed into properties before storing, since the insert reads the
            // parsed values.
            eft.ParseEFT();
            card.ParseCreditCard();
            using (TestDatabase db = new TestDatabase())
            {
                MISLib.Billing.ACHDirect.DataLayer achDl = new MISLib.Billing.ACHDirect.DataLayer(db.ConnectionString);
                achDl.InsertSettleMent(card);
                achDl.InsertSettleMent(eft);

                List<Settlement> stored = achDl.GetSettlementsByMember(5001);
                Assert.Equal(new[] { "TRACE-E1", "TRACE-C1" }, stored.Select(s => s.TraceCode));
                // 20261212 is read as yyyyMMdd, and the amount stays the text "25.00".
                Assert.Equal(new object[] { "A01", "AUTH-E1", new DateTime(2026, 12, 12), "Ann Lee", "C", "25.00" },
                             new object[] { stored[0].ResponseCode, stored[0].AuthorizationCode, stored[0].ResponseDate, stored[0].CustomerName, stored[0].CheckingSavings, stored[0].TotalAmount });
                Assert.Equal("10.50", stored[1].TotalAmount);
                // The check matches on trace code and response code together: TRACE-C1 was stored
                // with U02, so asking with A01 gives false.
                Assert.True(achDl.TraceAlreadyExists("TRACE-C1", "U02"));
                Assert.False(achDl.TraceAlreadyExists("TRACE-C1", "A01"));
            }
        }

        [Fact]
        public void A_walk_in_clocked_in_and_out_is_charged_every_hour_begun()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                dl.InsertWalkInId("W-17");
                Assert.Contains("W-17", dl.GetWalkInIds());
                // The clock starts 130 minutes ago, so the end time set below is about now.
                DateTime start = DateTime.Now.AddMinutes(-130);
                dl.StartWalkInTimeClock(new WalkInTimeClock { WalkInId = "W-17", StartTime = start });

                WalkInTimeClock open = dl.GetOpenWalkInTimeClockByWalkInId("W-17");
                // The open clock found by walk-in id is the only open clock listed.
                Assert.Equal(open.Id, Assert.Single(dl.GetOpenWalkInTimeClocks()).Id);
                int id = open.Id;
                open.EndTime = start.AddMinutes(130);
                // Ending the clock closes it, after which neither open-clock lookup finds it.
                dl.EndWalkInTimeClock(open);

                Assert.Null(dl.GetOpenWalkInTimeClockByWalkInId("W-17"));
                Assert.Empty(dl.GetOpenWalkInTimeClocks());
                // Ending the clock leaves the object's Id as it was.
                Assert.Equal(id, open.Id);
                // 130 minutes is two hours and ten minutes, and the hour that was begun counts
                // too, giving 3.
                Assert.Equal(3, open.HoursSpan);
                // A visit of a day or more counts its whole days too.
                open.EndTime = start.AddHours(25).AddMinutes(10);
                // 25 hours 10 minutes gives 25 whole hours plus the hour begun, which is 26.
                Assert.Equal(26, open.HoursSpan);
            }
        }

        [Fact]
        public void A_member_is_offered_the_classes_of_the_day_that_a_live_membership_allows()
        {
            DateTime classDay = new DateTime(2026, 12, 16); // a Wednesday
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                string insertClass = "INSERT INTO CategorySchedule (Subject, StartTime, EndTime, CreditDeduction) VALUES (:subject, :start, :end, 1)";
                // db.Execute takes the SQL and then name/value pairs; the int it returns is used
                // as the schedule id.
                int spin = db.Execute(insertClass, "subject", "Spin", "start", classDay.AddHours(18), "end", classDay.AddHours(19));
                // Yoga is on the next day, so it is never offered on classDay.
                int yoga = db.Execute(insertClass, "subject", "Yoga", "start", classDay.AddDays(1).AddHours(9), "end", classDay.AddDays(1).AddHours(10));
                // Both classes are linked to both memberships, so only a member's memberships
                // decide what is offered.
                foreach (string membership in new[] { "GOLD", "PUNCH" })
                    foreach (int schedule in new[] { spin, yoga })
                        dl.InsertMembershipSchedule(new MembershipSchedule { ScheduleId = schedule, Membership = membership });

                Member dated = NewMember(dl, 6001, "Gus", "Ito");
                // GOLD expires ten days after the class day, so it is live and offers Spin as a
                // class without credits.
                dl.InsertMemberMembership(new MemberMembership { MemberId = dated.MemId, Membership = "GOLD", Expires = classDay.AddDays(10) });
                Member punch = NewMember(dl, 6002, "Hal", "Jo");
                dl.InsertMemberMembership(new MemberMembership { MemberId = punch.MemId, Membership = "GOLD", Expires = classDay });
                dl.InsertMemberMembership(new MemberMembership { MemberId = punch.MemId, Membership = "PUNCH", Credits = 5 });
                Member spent = NewMember(dl, 6003, "Ida", "Kim");
                dl.InsertMemberMembership(new MemberMembership { MemberId = spent.MemId, Membership = "PUNCH", Credits = 0 });

                AvailableClass datedClass = Assert.Single(dl.GetAvailableClassesByMemUserIdAndDate(dated.MemId, classDay));
                Assert.Equal(new object[] { "Spin", false }, new object[] { datedClass.Class, datedClass.IsCredit });
                Assert.Empty(dl.GetAvailableClassesByMemUserIdAndDate(spent.MemId, classDay));

                // Signing in to a credit class takes one credit from the membership it came through.
                AvailableClass punchClass = Assert.Single(dl.GetAvailableClassesByMemUserIdAndDate(punch.MemId, classDay));
                Assert.True(punchClass.IsCredit);
                dl.InsertSignIn(new SignIn { MemId = punch.MemId, Class = punchClass.Class, SignInDate = classDay, SignInTime = classDay.AddHours(17.5), ClassStartTime = punchClass.StartTime, ClassEndTime = punchClass.EndTime });
                // The credit is taken from the membership the offered class came through, so 5
                // credits become 4.
                dl.DeductCreditFromMemberMembership(punchClass.MemberMembershipId);
                MemberMembership punched = dl.GetMemberMembershipsByMemberId(punch.MemId).Single(m => m.Membership == "PUNCH");
                Assert.Equal(4.0, punched.Credits);
            }
        }

        [Fact]
        public void A_contract_invoice_carries_the_members_full_name_and_balance()
        {
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                Member member = NewMember(dl, 7001, "Jan", "Lund");
                // Net 60 minus Paid 15.25 leaves a balance of 44.75.
                PurchaseHeader invoice = dl.InsertPurchaseHeader(new PurchaseHeader { MemberId = member.MemId, PurchaseDate = DateTime.Today, Gross = 60, Net = 60, Paid = 15.25, PrimaryPayment = "CHECK" });
                // A sale with no member must still give an invoice row, with an empty name.
                PurchaseHeader walkIn = dl.InsertPurchaseHeader(new PurchaseHeader { PurchaseDate = DateTime.Today, Gross = 5, Net = 5, PrimaryPayment = "CASH" });

                System.Data.DataRow row = Assert.Single(dl.GetContractInvoice(invoice.PurchaseId).Rows.Cast<System.Data.DataRow>());
                // The name is last name then first name, and it is trimmed before comparing.
                Assert.Equal("Lund Jan", row["FullName"].ToString().Trim());
                Assert.Equal(44.75, Convert.ToDouble(row["Balance"]), 2);
                Assert.Equal("", dl.GetContractInvoice(walkIn.PurchaseId).Rows[0]["FullName"].ToString().Trim());
            }
        }

        [Fact]
        public void The_receivables_summary_takes_sales_by_their_date_and_time_and_leaves_out_credit_tabs()
        {
            DateTime day = new DateTime(2026, 11, 3);
            using (TestDatabase db = new TestDatabase())
            {
                DataLayer dl = new DataLayer(db.ConnectionString);
                Member member = NewMember(dl, 8001, "Kai", "Moss");
                // The sale is written with raw SQL so that PurchaseTime can be set; the summary
                // filters on it.
                string insertSale = "INSERT INTO PurchaseHeader (Member_ID, PurchaseDate, PurchaseTime, Gross, Net, Paid, PrimaryPayment) VALUES (:member, :date, :time, 20, 20, 0, :payment)";
                int morning = db.Execute(insertSale, "member", member.MemId, "date", day, "time", day.AddHours(10), "payment", "CASH");
                int evening = db.Execute(insertSale, "member", member.MemId, "date", day, "time", day.AddHours(20), "payment", "CASH");
                int tab = db.Execute(insertSale, "member", member.MemId, "date", day, "time", day.AddHours(11), "payment", "CREDIT TAB");
                foreach (int id in new[] { morning, evening, tab })
                    dl.InsertPurchaseDetail(new PurchaseDetail { PurchaseId = id, Description = "Towel", Price = 20, Quantity = 1, PurchaseDate = day });

                // From 9:00 to 12:00 only the morning sale at 10:00 counts: the evening sale at
                // 20:00 falls outside, and the 11:00 tab is left out as CREDIT TAB. Its balance is
                // Net 20 minus Paid 0.
                ARSummaryDetail line = Assert.Single(dl.GetARSummaryDetails(day.AddHours(9), day.AddHours(12)));
                Assert.Equal(new object[] { morning, 8001, "Towel", 20.0 }, new object[] { line.InvoiceId, line.MemberUserId, line.Inventory, line.Balance });
                // Over the whole day, the morning and evening sales count, and the tab is still
                // left out.
                Assert.Equal(2, dl.GetARSummaryDetails(day, day.AddDays(1)).Count);
            }
        }

        [Fact]
        public void The_payment_gateway_declines_a_card_sale()
        {
            Post post = new Post { MerchantId = "M1", Password = "pw", TotalAmount = 12.5, FirstName = "Ann", LastName = "Lee", ConsumerId = 5001, TransactionId = "INV9", CreditCardPaymentToken = "TOKEN" };

            // "TEST" is handed on as the send mode.
            Response response = new SendTransaction().Send(post.GetCreditCardSaleBill(), "TEST");

            Assert.False(response.IsApproved);
            // A hand-written approved reply parses as approved, so the decline above comes from
            // the reply and not from a parser that never approves.
            Assert.True(new Response("pg_response_type=A\npg_response_code=A01\npg_response_description=APPROVED").IsApproved);
            Assert.NotEqual("A01", response.ResponseCode);
            Assert.False(string.IsNullOrWhiteSpace(response.ErrorMessage));
            // The reply echoes the request's fields: 12.5 comes back formatted as "12.50", and the
            // TransactionId comes back as the consumer order id.
            Assert.Equal(new[] { "M1", "12.50", "INV9" }, new[] { response.MerchantId, response.TotalAmount, response.ConsumerOrderId });
        }
    }
}
