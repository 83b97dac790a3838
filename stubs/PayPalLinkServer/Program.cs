// Stand-in for the vendor's payment server, which can't be had here: it answers
// POST /paypal/link, the call that ServerSuppliedPayPalPayment makes, with a PayPal Payments
// Standard link built from the posted form. Nothing else.
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

var app = WebApplication.Create(args);

app.MapPost("/paypal/link", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    string Value(string key) => Uri.EscapeDataString(form[key].ToString());

    var terms = form.ContainsKey("firstPaymentPrice")
        ? "cmd=_xclick-subscriptions&business=payments%40vendor.example&item_number=" + Value("productId") +
          "&a1=" + Value("firstPaymentPrice") + "&p1=" + Value("firstPeriodLength") + "&t1=" + Value("firstPeriodTimeUnit") +
          "&a3=" + Value("afterPaymentPrice") + "&p3=" + Value("firstPeriodLength") + "&t3=" + Value("firstPeriodTimeUnit") + "&src=1"
        : "cmd=_xclick&business=payments%40vendor.example&item_number=" + Value("productId") + "&amount=" + Value("price");

    return Results.Text("https://www.paypal.com/cgi-bin/webscr?" + terms + "&discount_amount=" + Value("discount") +
        "&currency_code=" + Value("currency") + "&lc=" + Value("culture") + "&custom=" + Value("sessionId"));
});

app.Run();
