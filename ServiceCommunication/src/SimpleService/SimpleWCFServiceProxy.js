// Client proxy of ISimpleWCFService on the internal path: each operation posts its arguments, by
// parameter name, to /SimpleWCFService_InternalService.axd/<Operation>.
Type.registerNamespace("ServiceCommunication.SimpleService");

ServiceCommunication.SimpleService.SimpleWCFService = {
    SaveCustomer: function (customer, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.SimpleService.SimpleWCFService._invoke("SaveCustomer", { customer: customer }, succeededCallback, failedCallback, userContext);
    },
    LookupCustomer: function (customerId, succeededCallback, failedCallback, userContext) {
        ServiceCommunication.SimpleService.SimpleWCFService._invoke("LookupCustomer", { customerId: customerId }, succeededCallback, failedCallback, userContext);
    },
    _invoke: function (operation, parameters, succeededCallback, failedCallback, userContext) {
        var request = new Sys.Net.WebRequest();
        request.set_url("/SimpleWCFService_InternalService.axd/" + operation);
        request.set_httpVerb("POST");
        request.get_headers()["Content-Type"] = "application/json; charset=utf-8";
        request.set_body(Sys.Serialization.JavaScriptSerializer.serialize(parameters));
        request.add_completed(function (executor) {
            var reply = executor.get_responseAvailable() ? executor.get_object() : null;
            if (executor.get_statusCode() === 200 && reply) {
                if (succeededCallback) succeededCallback(reply.d, userContext, operation);
            } else if (failedCallback) {
                failedCallback(new Sys.Net.WebServiceError(false, reply ? reply.d : "The server method '" + operation + "' failed.", null, null), userContext, operation);
            }
        });
        request.invoke();
    }
};
